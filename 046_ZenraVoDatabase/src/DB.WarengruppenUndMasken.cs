/*
 * Data-access methods for product groups (Warengruppen), usage types (Nutzungsarten) and input
 * masks, each building one parameterized SQL statement or stored-procedure call and returning its
 * result. Product groups form a tree through ParentID: the two addWarengruppe overloads create a
 * child or a root row, updateWarengruppe leaves ParentID alone, and the two
 * alterParentonWarengruppe overloads move or detach a group. Masks are linked to groups and usage
 * types by mapping rows that carry a Reihenfolge position. Masks are also linked to type codes in
 * TBL_MASKENTYPEN, and these codes limit which masks the Extra lookups offer. Most methods catch
 * every exception, wrap it with the SQL, parameters and inputs in a GarbeRa object for a
 * GarbeRaHandler, and return null, false or -1 instead of throwing.
 */
using System;
using ZenraVo.DAL;
using System.Data.SqlClient;
using System.Data;
using GarbeRa;

namespace ZenraVo.Database
{
    public partial class DB
    {
        #region Warengruppen

        #region Get

        /// <summary>
        /// holt Warengruppen zu einer Maskenlayoutdefininion
        /// </summary>
        /// <param name="MaskenID">ID der Maske</param>
        /// <returns>DataTable (null = Fehler)</returns>
        public DataTable getWarenGruppenByMaskenID(int MaskenID)
        {
            // A fresh parameter collection is made for each call. It is declared before the try so
            // that the catch block can still reach it and attach it to the error.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Returns full group rows rather than mapping rows. The subquery collects the
            // WarengruppenIDs mapped to the mask, and IN yields each group at most once even if it
            // were mapped twice. A mask with no mappings gives a table with no rows, which callers
            // must tell apart from the null error result.
            string SQL = "SELECT * FROM TBL_WARENGRUPPEN WHERE ID IN (SELECT WarengruppenID FROM TBL_WARENGRUPPEN_MASKEN WHERE MASKENID = @MASKENID)";
            try
            {
                dapc.Add("@MASKENID", MaskenID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                // Read failures are raised at WARNING level, while the write methods below use
                // ERROR. The SQL text, the whole parameter collection and the input are attached
                // under fixed keys, and each key is added only once because IDictionary.Add throws
                // on a duplicate key.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("MaskenID", MaskenID);
                // A new handler is created for every failure, and no handler instance is kept
                // between calls.
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }
        #endregion

        #region Add
        /// <summary>
        /// legt in der Datenbank eine neue Warengruppe an
        /// </summary>
        /// <param name="Kennung">Kennung</param>
        /// <param name="Bezeichnung">Bezeichnung</param>
        /// <param name="Name">Name</param>
        /// <param name="Aktiv">Aktiv</param>
        /// <param name="Nutzungsdauer">Nutzungsdauer</param>
        /// <param name="GWG">GWG?</param>
        /// <param name="ParentID">Parent ID</param>
        /// <returns>true/false</returns>
        public bool addWarengruppe(string Kennung, string Beschreibung, string Name, bool Aktiv, int Nutzungsdauer, bool GWG, int ParentID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Inserts a child group: ParentID is always bound as an int, so no argument here
            // produces a root row. Use the six-argument overload for a root.
            string SQL = "Insert into TBL_WARENGRUPPEN (Kennung, Beschreibung, Name, Aktiv, Nutzungsdauer, GWG, ParentID) VALUES (@Kennung,@Beschreibung,@Name,@Aktiv,@Nutzungsdauer,@GWG,@ParentID)";
            try
            {
                // Strings are bound as VarChar, flags as Bit and numbers as Int, matching the
                // column list of the INSERT.
                dapc.Add("@Kennung", Kennung, SqlDbType.VarChar);
                dapc.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
                dapc.Add("@Name", Name, SqlDbType.VarChar);
                dapc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
                dapc.Add("@Nutzungsdauer", Nutzungsdauer, SqlDbType.Int);
                dapc.Add("@GWG", GWG, SqlDbType.Bit);
                dapc.Add("@ParentID", ParentID, SqlDbType.Int);
                // Success is reported as soon as the statement runs without throwing. The new
                // row's ID is not returned, so a caller that needs it can look it up by Kennung
                // with getWarenGruppenIDbyKennung.
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                // Beschreibung and Name are attached only when non-null. Kennung is not attached
                // under its own key and reaches the handler only inside the parameter collection.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                if (Beschreibung != null) HuDException.Data.Add("Beschreibung", Beschreibung);
                if (Name != null) HuDException.Data.Add("Name", Name);
                HuDException.Data.Add("Aktiv", Aktiv);
                HuDException.Data.Add("Nutzungsdauer", Nutzungsdauer);
                HuDException.Data.Add("GWG", GWG);
                HuDException.Data.Add("ParentID", ParentID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }
        /// <summary>
        /// legt in der Datenbank eine neue Warengruppe als Rootknoten an
        /// </summary>
        /// <param name="Kennung">Kennung</param>
        /// <param name="Bezeichnung">Bezeichnung</param>
        /// <param name="Name">Name</param>
        /// <param name="Aktiv">Aktiv</param>
        /// <param name="Nutzungsdauer">Nutzungsdauer</param>
        /// <param name="GWG">GWG?</param>
        /// <returns>true/false</returns>
        public bool addWarengruppe(string Kennung, string Beschreibung, string Name, bool Aktiv, int Nutzungsdauer, bool GWG)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Same row shape as the seven-argument overload, but ParentID is the SQL literal null,
            // so no parameter is bound for it and the group becomes a root.
            // alterParentonWarengruppe(int) produces the same state for an existing group.
            string SQL = "Insert into TBL_WARENGRUPPEN (Kennung, Beschreibung, Name, Aktiv, Nutzungsdauer, GWG, ParentID) VALUES (@Kennung,@Beschreibung,@Name,@Aktiv,@Nutzungsdauer,@GWG,null)";
            try
            {
                dapc.Add("@Kennung", Kennung, SqlDbType.VarChar);
                dapc.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
                dapc.Add("@Name", Name, SqlDbType.VarChar);
                dapc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
                dapc.Add("@Nutzungsdauer", Nutzungsdauer, SqlDbType.Int);
                dapc.Add("@GWG", GWG, SqlDbType.Bit);
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                // Same data as the child overload's catch, minus the ParentID key, which does not
                // exist here.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                if (Beschreibung != null) HuDException.Data.Add("Beschreibung", Beschreibung);
                if (Name != null) HuDException.Data.Add("Name", Name);
                HuDException.Data.Add("Aktiv", Aktiv);
                HuDException.Data.Add("Nutzungsdauer", Nutzungsdauer);
                HuDException.Data.Add("GWG", GWG);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// holt die WarengruppenID einer Warengruppe (anhand der Kennung)
        /// </summary>
        /// <param name="Kennung">Kennung der Warengruppe</param>
        /// <returns>Int belegt WG-ID, -1 fehler oder nicht existent</returns>
        public int getWarenGruppenIDbyKennung(string Kennung)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Kennung is matched by equality. Only one scalar value is used, even if several rows
            // share the same Kennung.
            string SQL = "SELECT ID FROM TBL_WARENGRUPPEN WHERE KENNUNG = @Kennung";
            try
            {
                dapc.Add("@Kennung", Kennung, SqlDbType.VarChar);
                // The scalar arrives as a string and is converted inside its own try. A failed
                // query and a failed conversion therefore go to separate handlers, both at WARNING
                // with the same attached data, and both end in -1.
                String result = da.getScalar(SQL, dapc);
                try
                {
                    // For example, "42" gives 42, while a text that is not a whole number, such as
                    // "12a", makes Convert.ToInt32 throw FormatException and the inner catch
                    // returns -1.
                    return Convert.ToInt32(result);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                    HuDException.Data.Add("SQL", SQL);
                    HuDException.Data.Add("Parameter", dapc);
                    if (Kennung != null) HuDException.Data.Add("Kennung", Kennung);
                    GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                    HuDIvEH.Handle(HuDException);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // Failures from building the parameters or running the query land here rather than
                // in the inner catch.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                if (Kennung != null) HuDException.Data.Add("Kennung", Kennung);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return -1;
            }
        }

        /// <summary>
        /// Holt die Warengruppen denen eine bestimmte Prüfdefinition zugeordnet ist
        /// </summary>
        /// <param name="PruefID">ID der Prüfdefinition</param>
        /// <returns>DataTable (null = Fehler)</returns>
        public DataTable getWarengruppenByPruefDefinitionID(int PruefID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Finds groups through the mapping table TBL_WARENGRUPPEN_PRUEFDEFINITIONEN. A test
            // definition without any mapped group gives an empty table, not null.
            string SQL = "Select * from TBL_WARENGRUPPEN WHERE ID IN (SELECT WarengruppenID from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE PruefDefinitionenID = @PRUEFID)";
            try
            {
                dapc.Add("@PRUEFID", PruefID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("PruefID", PruefID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }

        /// <summary>
        /// ändert die Felder geänderter Warengruppe in Datenbank
        /// </summary>
        /// <param name="Kennung">Kennung</param>
        /// <param name="Beschreibung">Beschreibung</param>
        /// <param name="Name">Name</param>
        /// <param name="Aktiv">Aktiv</param>
        /// <param name="Nutzungsdauer">Nutzungsdauer</param>
        /// <param name="GWG">GWG?</param>
        /// <param name="ID">ID der zu ändernden Warengruppe</param>
        /// <returns>true/false</returns>

        public bool updateWarengruppe(string Kennung, string Beschreibung, string Name, bool Aktiv, int Nutzungsdauer, bool GWG, int ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // ParentID is absent from the SET list, so this update never moves a group in the
            // tree; that is done only with alterParentonWarengruppe. An ID matching no row still
            // counts as success, because only an exception produces false.
            string SQL = "UPDATE TBL_WARENGRUPPEN set Kennung = @Kennung, Beschreibung = @Beschreibung, Name = @Name, Aktiv = @Aktiv, Nutzungsdauer = @Nutzungsdauer, GWG = @GWG where ID = @ID";
            try
            {
                dapc.Add("@Kennung", Kennung, SqlDbType.VarChar);
                dapc.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
                dapc.Add("@Name", Name, SqlDbType.VarChar);
                dapc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
                dapc.Add("@Nutzungsdauer", Nutzungsdauer, SqlDbType.Int);
                dapc.Add("@GWG", GWG, SqlDbType.Bit);
                dapc.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(SQL, dapc);
                return true;

            }
            catch (Exception ex)
            {
                // Kennung and Beschreibung are not attached under their own keys. They remain
                // visible through the parameter collection.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                if (Name != null) HuDException.Data.Add("Name", Name);
                HuDException.Data.Add("Aktiv", Aktiv);
                HuDException.Data.Add("Nutzungsdauer", Nutzungsdauer);
                HuDException.Data.Add("GWG", GWG);
                HuDException.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }

        /// <summary>
        /// ändert den Parent einer Warengruppe
        /// </summary>
        /// <param name="ID">ID von der zu ändernden Warengruppe</param>
        /// <param name="parentID">NeueParentID</param>
        /// <returns>true/false</returns>
        public bool alterParentonWarengruppe(int ID, int parentID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Nothing here prevents a group from becoming its own parent or the child of one of
            // its descendants. Callers that must keep the tree acyclic have to test that before
            // calling.
            string SQL = "UPDATE TBL_WARENGRUPPEN set ParentID = @parentID where ID=@ID";
            try
            {
                dapc.Add("@ID", ID, SqlDbType.Int);
                dapc.Add("@parentID", parentID, SqlDbType.Int);
                // An ID that matches no row changes nothing and still returns true.
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("ID", ID);
                HuDException.Data.Add("parentID", parentID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }
        /// <summary>
        /// löscht den Parent einer Warengruppe
        /// </summary>
        /// <param name="ID">ID der zu löschenden Warengruppe</param>
        /// <returns>true/false</returns>
        public bool alterParentonWarengruppe(int ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Detaching sets ParentID to null, which makes the group a root exactly like the
            // six-argument addWarengruppe.
            string SQL = "UPDATE TBL_WARENGRUPPEN set ParentID = null where ID=@ID";
            try
            {
                dapc.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// löscht eine Warengruppe
        /// </summary>
        /// <param name="ID">ID der zu löschenden Warengruppe</param>
        /// <returns>true/false</returns>
        public bool deleteWarengruppe(int ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Removes only the TBL_WARENGRUPPEN row. What happens to its mapping rows and child
            // groups depends on the database, since this method touches no other table.
            string SQL = "DELETE FROM TBL_WARENGRUPPEN where ID = @ID";
            try
            {
                dapc.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }
        #endregion
        #endregion

        #region NutzungsarTENEN
        /// <summary>
        /// Prüft, ob Nutzungsarten zugeordnet sind
        /// </summary>
        /// <param name="NutzungsartID">ID der Nutzungsart</param>
        /// <returns>true/false</returns>
        public bool checkNutzungsartenOnMasken(int NutzungsartID)
        {
            // Any mapping row for the usage type, whatever its mask, makes the result true. This
            // method has no catch, so an exception from the query reaches the caller instead of
            // turning into false.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string SQL = "Select * from TBL_NUTZUNGSARTEN_MASKEN WHERE NutzungsartID = @ID";
            dapc.Add("@ID", NutzungsartID, SqlDbType.Int);
            DataTable dt = da.getDataTable(SQL, dapc);
            // For example, three mapped masks give a count of 3 and true, and no mapped mask gives
            // false.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion


        /// <summary>
        /// Fügt einer Nutzungsart eine Maske zu
        /// </summary>
        /// <param name="MaskenID">ID der zuzuordnden Maske</param>
        /// <param name="WgID">Die Nutzungsart</param>
        /// <param name="Reihenfolge">Im Reiter unter welcher Position..</param>
        /// <returns>true/false</returns>
        public bool addMaskeToNutzungsart(int MaskenID, int WgID, int Reihenfolge)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The parameter WgID carries the usage-type ID here and is bound to NutzungsartID.
            // Nothing checks beforehand whether the pair already exists or whether the mask has
            // the usage-type code.
            string SQL = "Insert into TBL_NUTZUNGSARTEN_MASKEN (NutzungsartID,MaskenID,Reihenfolge) VALUES (@NUTZUNGSARTID,@MASKENID,@REIHENFOLGE)";
            try
            {
                dapc.Add("@NUTZUNGSARTID", WgID, SqlDbType.Int);
                dapc.Add("@MASKENID", MaskenID, SqlDbType.Int);
                dapc.Add("@REIHENFOLGE", Reihenfolge, SqlDbType.Int);
                // Returns true whenever the insert does not throw. The catch attaches all three
                // inputs and returns false.
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("MaskenID", MaskenID);
                HuDException.Data.Add("WgID", WgID);
                HuDException.Data.Add("Reihenfolge", Reihenfolge);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }

        /// <summary>
        /// Fügt einer Warengruppe eine Maske zu
        /// </summary>
        /// <param name="MaskenID">ID der zuzuordnden Maske</param>
        /// <param name="WgID">Die Warengruppe</param>
        /// <param name="Reihenfolge">Im Reiter unter welcher Position..</param>
        /// <returns>true/false</returns>
        public bool addMaskeToWarengruppe(int MaskenID, int WgID, int Reihenfolge)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // CheckMaskenByWarengruppen is the matching pre-check for a duplicate pair.
            // Reihenfolge is stored as given and is the sort key of getMaskenByWarengruppe, so two
            // masks with equal values have no defined order between them.
            string SQL = "Insert into TBL_WARENGRUPPEN_MASKEN (WarengruppenID,MaskenID,Reihenfolge) VALUES (@WARENGRUPPENID,@MASKENID,@REIHENFOLGE)";
            try
            {
                dapc.Add("@WARENGRUPPENID", WgID, SqlDbType.Int);
                dapc.Add("@MASKENID", MaskenID, SqlDbType.Int);
                dapc.Add("@REIHENFOLGE", Reihenfolge, SqlDbType.Int);
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("MaskenID", MaskenID);
                HuDException.Data.Add("WgID", WgID);
                HuDException.Data.Add("Reihenfolge", Reihenfolge);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }

        /// <summary>
        /// Holt Maskendefintion, die der Nutzungsart noch nicht zugeordnet sind
        /// </summary>
        /// <param name="NaID">Nutzungsart</param>
        /// <returns>DataTable mit den Maskendefinitionen (null = Fehler)</returns>
        public DataTable getExtraMaskenByNutzungsartID(int NaID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Offers candidates for a usage type: masks that carry the type code 'NA' in
            // TBL_MASKENTYPEN and are not yet mapped to NaID. Unlike the group variant, the result
            // has no ORDER BY, so row order is whatever the database returns.
            string SQL = "Select * from TBL_MASKEN WHERE ID NOT IN (SELECT MASKENID FROM TBL_NUTZUNGSARTEN_MASKEN WHERE NutzungsartID = @NAID) AND ID IN( Select MaskenID FROM dbo.TBL_MASKENTYPEN WHERE Typ = 'NA')";
            try
            {
                dapc.Add("@NAID", NaID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("NaID", NaID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }

        /// <summary>
        /// Holt Maskendefintion, die der übergebenen Warengruppe noch nicht zugeordnet sind
        /// </summary>
        /// <param name="WgID">Warengruppe</param>
        /// <returns>DataTable mit den Maskendefinitionen (null = Fehler)</returns>
        public DataTable getExtraMaskenByWarenGruppeID(int WgID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // For example, if mask A is already mapped to the group, mask B has type 'WG' and is
            // unmapped, and mask C is unmapped but lacks 'WG', only B comes back. Results are
            // sorted by Name.
            string SQL = "Select * from TBL_MASKEN WHERE ID NOT IN (SELECT MASKENID FROM TBL_WARENGRUPPEN_MASKEN WHERE WARENGRUPPENID = @WGID) and ID IN( Select MaskenID FROM dbo.TBL_MASKENTYPEN WHERE Typ = 'WG') order by Name";
            try
            {
                dapc.Add("@WGID", WgID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("WgID", WgID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }

        /// <summary>
        /// Prüft, ob Warengruppe schon diese Maske hat
        /// </summary>
        /// <param name="pWgID">Warengruppenid</param>
        /// <param name="pMaskenID">Maskenid</param>
        /// <returns>true wenn noch nicht vorhanden</returns>
        public bool CheckMaskenByWarengruppen(int pWgID, int pMaskenID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The column alias has no effect on the outcome, because only the number of rows is
            // checked.
            string SQL = "SELECT     WarengruppenID AS warengruppen, MaskenID  FROM dbo.TBL_WARENGRUPPEN_MASKEN  WHERE (WarengruppenID = @WID) AND (MaskenID = @MaskenID)";
            try
            {
                dapc.Add("@WID", pWgID, SqlDbType.Int);
                dapc.Add("@MaskenID", pMaskenID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                // true means the pair is still free to insert. false comes both from an existing
                // pair and from a failed query in the catch below, so a caller that inserts only
                // on true never inserts after an error.
                if (dt.Rows.Count > 0) return false; 
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("WgID", pWgID);
                HuDException.Data.Add("MaskenID", pMaskenID);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }



        #region Maskentypen
        /// <summary>
        /// Prüft, ob eine Maske für den jeweiligen Typen zugelässig ist
        /// </summary>
        /// <param name="pMaskenID">Die Maskenid</param>
        /// <param name="pMaskentyp">Der zu prüfende Typ</param>
        /// <returns>wenn Typ vorhanden, dann true</returns>
        public bool checkMaskentyp(int pMaskenID, string pMaskentyp)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Compares Typ with the given text by equality. One or more matching rows give true;
            // no row, or an exception, gives false.
            string SQL = "Select * from dbo.TBL_MASKENTYPEN where MaskenID = @MASKENID AND Typ = @TYP";
            try
            {
                dapc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                dapc.Add("@TYP", pMaskentyp, SqlDbType.VarChar);
                DataTable dt = da.getDataTable(SQL, dapc);

                if (dt.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("pMaskenID", pMaskenID);
                HuDException.Data.Add("Maskentyp", pMaskentyp);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }

        /// <summary>
        /// Ordnet eine Maske einem Typen zu
        /// </summary>
        /// <param name="pMaskenID">id der Maske</param>
        /// <param name="pMaskentyp">Typ</param>
        /// <returns>true/false</returns>
        public bool InsertMaskentyp(int pMaskenID, string pMaskentyp)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The parameters are added before the try, so only failures of the statement itself
            // are caught. There is no duplicate check here; checkMaskentyp reports whether the
            // pair is already present.
            string SQL = "Insert INTO dbo.TBL_MASKENTYPEN (MaskenID, Typ) VALUES (@MASKENID, @MASKENTYP)";
            dapc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
            dapc.Add("@MASKENTYP", pMaskentyp, SqlDbType.VarChar);
            try
            {
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                // The mask ID and type are not attached under their own keys; they reach the
                // handler only through the parameter collection.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }

        /// <summary>
        /// Löscht die Zuordnung eine Maske zu einem Maskentypen
        /// </summary>
        /// <param name="pMaskenID">Maskenid</param>
        /// <param name="pMaskentyp">Maskentyp</param>
        /// <returns>true/false</returns>
        public bool DeleteMaskentyp(int pMaskenID, string pMaskentyp)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Removes every row for that mask and type pair. If no row matches, nothing changes
            // and the method still returns true.
            string SQL = "Delete from dbo.TBL_MASKENTYPEN  where MaskenID = @MASKENID AND Typ = @MASKENTYP";
            dapc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
            dapc.Add("@MASKENTYP", pMaskentyp, SqlDbType.VarChar);
            try
            {
                da.sendStatement(SQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Legt eine neue  Maske für die Eingabemsken im Inventprozess an
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="LayoutXML">Layout als XML</param>
        /// <param name="Bezeichnung">Beschreibung</param>
        /// <returns>Id der Maske (-1 bei Fehler)</returns>
        public int addMaske(string Name, string LayoutXML, string Bezeichnung)
        {
            // Creation runs through the stored procedure hudiv_addMaske, whose result is converted
            // to int and returned as the new mask ID. Since there is no SQL text, the catch
            // attaches the procedure name under the key StoredProcedure.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            try
            {
                dapc.Add("@Name", Name, SqlDbType.VarChar);
                // A null layout is sent explicitly as DBNull.Value so that the column receives SQL
                // NULL. Name and Bezeichnung are passed on as given.
                if (LayoutXML != null)
                {
                    dapc.Add("@LayoutXML", LayoutXML, SqlDbType.VarChar);
                }
                else
                {
                    dapc.Add("@LayoutXML", DBNull.Value, SqlDbType.VarChar);
                }
                dapc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
                // If the procedure's result is not a whole number, Convert.ToInt32 throws and the
                // catch returns -1, the same value a failed call produces.
                int result = Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addMaske", dapc));
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("StoredProcedure", "hudiv_addMaske");
                HuDException.Data.Add("Parameter", dapc);
                if (Name != null) HuDException.Data.Add("Name", Name);
                if (LayoutXML != null) HuDException.Data.Add("LayoutXML", LayoutXML);
                if (Bezeichnung != null) HuDException.Data.Add("Bezeichnung", Bezeichnung);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return -1;
            }
        }


        /// <summary>
        /// holt alle Masken zu einer Warengruppe
        /// </summary>
        /// <param name="WGid">ID der Warengruppe</param>
        /// <returns>DataTable mit Masken (bei Fehler: null)</returns>
        public DataTable getMaskenByWarengruppe(int WGid)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Returns only ID, Name, BEZEICHNUNG and Reihenfolge, in tab order: mappings with
            // Reihenfolge 3, 1, 2 come back as 1, 2, 3. The inner join drops mapping rows whose
            // mask does not exist in TBL_MASKEN.
            string SQL = "SELECT TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_MASKEN.BEZEICHNUNG, TBL_WARENGRUPPEN_MASKEN.Reihenfolge FROM TBL_MASKEN INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_WARENGRUPPEN_MASKEN.MaskenID = TBL_MASKEN.ID WHERE (TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @WARENGRUPPENID) ORDER BY REIHENFOLGE";
            try
            {
                dapc.Add("@WARENGRUPPENID", WGid, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                // This read logs at ERROR, unlike the other reads, and attaches no separate WGid
                // key. The group ID is still contained in the parameter collection.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }


        /// <summary>
        /// Holt alle Masken
        /// </summary>
        /// <returns>DataTable mit Masken (bei Fehler: null)</returns>
        public DataTable getMasken()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // This query takes no parameters. The empty collection is still passed on and attached
            // on failure, like in every other method.
            String SQL = "SELECT * FROM TBL_MASKEN ORDER BY NAME";
            try
            {
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }


        /// <summary>
        /// holt alle Masken eines Masken(Anwednungs)typen
        /// </summary>
        /// <param name="pTyp">Typ der Maske</param>
        /// <returns>DataTable mit Masken (bei Fehler: null)</returns>
        public DataTable getMaskenByMaskentyp(string pTyp)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Typ is bound as NVarChar here. Because IN filters TBL_MASKEN rather than joining,
            // each mask appears once even if it has several matching type rows.
            string SQL = "SELECT * FROM dbo.TBL_MASKEN WHERE ID IN(SELECT MaskenID FROM dbo.TBL_MASKENTYPEN WHERE Typ = @TYP) ORDER BY NAME";
            try
            {
                dapc.Add("@TYP", pTyp, SqlDbType.NVarChar);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }

        /// <summary>
        /// Holt alle Maskentypen einer Maske
        /// </summary>
        /// <param name="pMaskenID">ID der Maske</param>
        /// <returns>DataTable mit Maskentypen (bei Fehler: null)</returns>
        public DataTable getMaskenByMaskentyp(int pMaskenID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Although it shares its name with the string overload, this one returns the type
            // entries of one mask, with the columns MaskentypID, Typ, ID and MaskenID. The WHERE
            // on TBL_MASKEN.ID drops the type rows that the right outer join would keep without a
            // matching mask, so only the types of an existing mask with that ID come back, one row
            // per entry.
            string SQL = @" SELECT     dbo.TBL_MASKENTYPEN.ID AS MaskentypID, dbo.TBL_MASKENTYPEN.Typ," +
                        " dbo.TBL_MASKEN.ID, dbo.TBL_MASKENTYPEN.MaskenID " +
" FROM    dbo.TBL_MASKEN RIGHT OUTER JOIN dbo.TBL_MASKENTYPEN ON dbo.TBL_MASKEN.ID = dbo.TBL_MASKENTYPEN.MaskenID" +
" WHERE (dbo.TBL_MASKEN.ID = @MASKENID)";
            try
            {
                dapc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }

        /// <summary>
        /// holt alle Spezialmasken für Verantwortliche
        /// </summary>
        /// <param name="pBenutzerID">Id des Benutzers</param>
        /// <returns>DataTable mit Masken (bei Fehler: null)</returns>
        public DataTable GetspecialMaske(int pBenutzerID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The table-valued function hudiv_fnGetWarengruppen, called with the user ID and the
            // literal 'open', supplies group IDs. The middle subquery collects masks mapped to any
            // of those groups, and the join against the alias TBL_MASKEN_1 keeps only mappings to
            // existing masks. The outer IN returns each mask once, even if several of the user's
            // groups share it, sorted by Name.
            string SQL = @" SELECT     ID, Name, LayoutXML, Bezeichnung" +
" FROM dbo.TBL_MASKEN" +
" WHERE (ID IN" +
" (SELECT     dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID " +
" FROM dbo.TBL_WARENGRUPPEN_MASKEN INNER JOIN dbo.TBL_MASKEN AS TBL_MASKEN_1 ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = TBL_MASKEN_1.ID" +
" WHERE      (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN " +
" (SELECT ID FROM  dbo.hudiv_fnGetWarengruppen(@pBenutzerID, 'open') AS hudiv_fnGetWarengruppen_1)))) ORDER BY dbo.TBL_MASKEN.Name ";
            try
            {
                // The user ID is the only bound parameter; the literal 'open' is part of the SQL
                // text itself.
                dapc.Add("@pBenutzerID", pBenutzerID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, dapc);
                return dt;
            }
            catch (Exception ex)
            {
                // On failure the user ID is attached under its own key, and the caller receives
                // null instead of an empty table.
                GarbeRa.GarbeRa HuDException = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.WARNING, ex);
                HuDException.Data.Add("SQL", SQL);
                HuDException.Data.Add("Parameter", dapc);
                HuDException.Data.Add("pBenutzerID", pBenutzerID);

                GarbeRa.GarbeRaHandler HuDIvEH = new GarbeRa.GarbeRaHandler();
                HuDIvEH.Handle(HuDException);
                return null;
            }
        }
    }
}
