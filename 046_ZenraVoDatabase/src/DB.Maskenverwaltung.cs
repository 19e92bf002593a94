/*
 * Reads and changes masks (TBL_MASKEN) and the tables that link them to Warengruppen,
 * Nutzungsarten and Objektarten, including each link's Reihenfolge position, the Pflichtfeld flag
 * on mask fields, and building a new table from a field list. Every method follows one pattern:
 * build the SQL, fill a DataAccessParameterCollection, and hand both to da or DAL. On failure it
 * wraps the exception in a GarbeRa carrying the SQL, the parameters and the inputs, passes it to
 * GarbeRaHandler, and returns null, 0 or false instead of throwing. Reordering is left to the
 * caller: find a neighbour by Reihenfolge ±1, then write new positions with the alterReihenfolge
 * methods.
 */
using System;
using System.Data;
using ZenraVo.DAL;
using GarbeRa;
using System.Collections.Generic;
using ZenraVo.BLL;
using System.Text;
using System.Text.RegularExpressions;

namespace ZenraVo.Database
{
    public partial class DB
    {

        /// <summary>
        /// Returns the distinct masks linked to any of the given Warengruppen, with name, layout
        /// XML and Bezeichnung. An empty list returns null without touching the database. Because
        /// the loop runs before the try block, a null list throws instead of being handled.
        /// </summary>
        public DataTable GetspecialMaske(List<Warengruppe> pAvailableWarengruppen)
        {
            // The collection stays empty because the IDs go into the SQL text. It is still built
            // so the error report can include it.
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            StringBuilder sb = new StringBuilder();
            foreach (Warengruppe warengruppe in pAvailableWarengruppen)
            {
                // Each ID gets a leading comma, so IDs 3 and 7 build ",3,7".
                sb.Append("," + warengruppe.ID);
            }
            if (sb.Length > 0)
            {
                // Drops the first comma, turning ",3,7" into "3,7" for the IN list. The Length
                // check above ensures there is a character to remove.
                sb = sb.Remove(0, 1);
                // DISTINCT is needed because a mask linked to several of the given Warengruppen
                // would otherwise appear once per link row.
                String strSql = string.Format(" SELECT distinct TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_MASKEN.LayoutXML, TBL_MASKEN.Bezeichnung \r\n                                FROM TBL_MASKEN INNER JOIN \r\n                                TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID \r\n                                where      (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN ({0}))", sb.ToString());
                try
                {
                    // The result of da.getDataTable is returned as is, so a list whose groups have
                    // no masks gives a table with no rows, not null.
                    DataTable dt = da.getDataTable(strSql, sqlParameterCollection);
                    return dt;
                }
                catch (Exception exc)
                {
                    // Read failures are reported at level Critical. Methods that write use
                    // CriticalReloadRequired instead.
                    GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);
                    e.Data.Add("SQL", strSql);
                    e.Data.Add("Parameter", sqlParameterCollection);
                    new GarbeRa.GarbeRaHandler().Handle(e);
                    return null;
                }
            }
            else
                return null;
        }


        #region getters
        /// <summary>
        /// Finds the link row of the same Nutzungsart one position before the current one. For
        /// aktuelleReihenfolge 4 it looks for Reihenfolge 3. It returns null when nothing sits
        /// there, so at position 1 the result is null.
        /// </summary>
        public DataRow getNiedrigereReihenfolgeOnMasken_Nutzungsarten(int NutzungsartID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select * from TBL_NUTZUNGSARTEN_MASKEN WHERE NutzungsartID = @NUTZUNGSARTID AND Reihenfolge = @VORHERIGEREIHENFOLGE";

            try
            {
                sqlParameterCollection.Add("@NUTZUNGSARTID", NutzungsartID, SqlDbType.Int);
                // The minus-one is done in C#, so the query compares for equality only. A gap in
                // the numbering, such as positions 1 and 3, yields no neighbour.
                sqlParameterCollection.Add("@VORHERIGEREIHENFOLGE", (aktuelleReihenfolge - 1), SqlDbType.Int);
                DataTable dtReihenfolge = da.getDataTable(strSql, sqlParameterCollection);

                // Unlike its counterpart for the next position, this method checks the row count.
                // An empty result returns null without going through the error handler.
                if (dtReihenfolge.Rows.Count > 0)
                {
                    DataRow r = dtReihenfolge.Rows[0];
                    return r;
                }
                else
                    return null;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("NutzungsartID", NutzungsartID);
                e.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Finds the link row of the same Nutzungsart at aktuelleReihenfolge + 1, for example
        /// position 5 when the current one is 4.
        /// </summary>
        public DataRow getHoehereReihenfolgeOnMasken_Nutzungsarten(int NutzungsartID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select * from TBL_NUTZUNGSARTEN_MASKEN WHERE NutzungsartID = @NUTZUNGSARTID AND Reihenfolge = @NAECHSTEREIHENFOLGE";

            try
            {
                sqlParameterCollection.Add("@NUTZUNGSARTID", NutzungsartID, SqlDbType.Int);
                sqlParameterCollection.Add("@NAECHSTEREIHENFOLGE", (aktuelleReihenfolge + 1), SqlDbType.Int);
                DataTable dtReihenfolge = da.getDataTable(strSql, sqlParameterCollection);
                // There is no row-count check here. When no row has the next position, Rows[0]
                // throws, the catch block reports a Critical GarbeRa and null is returned. A null
                // result therefore also means "already last".
                DataRow r = dtReihenfolge.Rows[0];
                return r;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("NutzungsartID", NutzungsartID);
                e.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the largest Reihenfolge among the masks of one Nutzungsart. If the stored
        /// maximum is 3, getScalar's "3" becomes 3.
        /// </summary>
        public int gethoechsteReihenfolgeOnNutzungsartenMasken(int NutzungsartID)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select max(Reihenfolge) from TBL_NUTZUNGSARTEN_MASKEN where NutzungsartID = @NutzungsartID";

            try
            {
                sqlParameterCollection.Add("@NutzungsartID", NutzungsartID, SqlDbType.Int);
                // getScalar returns a string, so the maximum is converted below rather than read
                // as a number.
                string hoechsteReihenfolge = da.getScalar(strSql, sqlParameterCollection);
                // An empty string is treated as "no position yet" and gives 0. A failed query also
                // returns 0 in the catch block, so callers cannot tell the two cases apart.
                if (!(hoechsteReihenfolge.Equals("")))
                {
                    return Convert.ToInt32(hoechsteReihenfolge);
                }
                else
                    return 0;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("NutzungsartID", NutzungsartID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return 0;
            }
        }

        /// <summary>
        /// Sets the Reihenfolge of the single link identified by Nutzungsart and mask. The update
        /// does not shift other rows. If two masks should trade places, each needs its own call,
        /// and until both have run two rows can share a position.
        /// </summary>
        public void alterReihenfolgeOnNutzungsart_Masken(int NutzungsartID, int MaskenID, int neueReihenfolge)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Update TBL_NUTZUNGSARTEN_MASKEN set Reihenfolge = @REIHENFOLGE WHERE NutzungsartID = @NUTZUNGSARTID AND MaskenID = @MASKENID";

            try
            {
                sqlParameterCollection.Add("@NUTZUNGSARTID", NutzungsartID, SqlDbType.Int);
                sqlParameterCollection.Add("@MASKENID", MaskenID, SqlDbType.Int);
                sqlParameterCollection.Add("@REIHENFOLGE", neueReihenfolge, SqlDbType.Int);
                // The method is void, so a failure is only visible through the
                // CriticalReloadRequired GarbeRa given to the handler.
                da.sendStatement(strSql, sqlParameterCollection);
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.CriticalReloadRequired, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("NutzungsartID", NutzungsartID);
                e.Data.Add("MaskenID", MaskenID);
                e.Data.Add("neueReihenfolge", neueReihenfolge);

                new GarbeRa.GarbeRaHandler().Handle(e);
            }
        }
        /// <summary>
        /// Gibt für jede Objektart die es gibt die Masken in richtiger Reihenfolge zurück 
        /// </summary>
        public DataTable getMaskenByObjektart(int pObjektartID)
        {
            // Returns ID, name and position of every mask linked to the Objektart, sorted by
            // Reihenfolge. There is no DISTINCT, so duplicate link rows would show up twice.
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            String strSql = "SELECT TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_OBJEKTARTEN_MASKEN.Reihenfolge FROM TBL_MASKEN INNER JOIN TBL_OBJEKTARTEN_MASKEN ON TBL_OBJEKTARTEN_MASKEN.MaskenID = TBL_MASKEN.ID WHERE (TBL_OBJEKTARTEN_MASKEN.OBJEKTARTID = @OBJEKTARTID) ORDER BY REIHENFOLGE";
            try
            {
                // Only this parameter is bound. The collection is reported together with the SQL
                // if the read fails.
                sqlParameterCollection.Add("@OBJEKTARTID", pObjektartID, SqlDbType.Int);
                DataTable dtMasken = da.getDataTable(strSql, sqlParameterCollection);
                return dtMasken;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("pObjektartID", pObjektartID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Gibt für jede Nutzungsart die es gibt die Masken in richtiger Reihenfolge zurück 
        /// </summary>
        public DataTable getMaskenByNutzungsart(int pNutzungsartID)
        {
            // Like the Objektart query, but it also returns BEZEICHNUNG and uses DISTINCT.
            // Duplicate link rows with the same position therefore collapse into one row, sorted
            // by Reihenfolge.
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            String strSql = "SELECT Distinct TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_MASKEN.BEZEICHNUNG, TBL_NUTZUNGSARTEN_MASKEN.Reihenfolge FROM TBL_MASKEN INNER JOIN TBL_NUTZUNGSARTEN_MASKEN ON TBL_NUTZUNGSARTEN_MASKEN.MaskenID = TBL_MASKEN.ID WHERE (TBL_NUTZUNGSARTEN_MASKEN.NutzungsartID = @NUTZUNGSARTID) ORDER BY REIHENFOLGE";
            try
            {
                sqlParameterCollection.Add("@NUTZUNGSARTID", pNutzungsartID, SqlDbType.Int);
                DataTable dtMasken = da.getDataTable(strSql, sqlParameterCollection);
                return dtMasken;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("pNutzungsartID", pNutzungsartID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Gibt für jede Nutzungsart die es gibt die Masken in richtiger Reihenfolge zurück 
        /// </summary>
        public DataTable getAllMaskenByNutzungsart()
        {
            // Without a Nutzungsart filter, DISTINCT over ID, name, Bezeichnung and Reihenfolge
            // means a mask linked at position 2 in one Nutzungsart and at 5 in another appears
            // twice. A mask at the same position in several Nutzungsarten appears once.
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            String strSql = "SELECT DISTINCT TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_MASKEN.BEZEICHNUNG, TBL_NUTZUNGSARTEN_MASKEN.Reihenfolge FROM TBL_MASKEN INNER JOIN TBL_NUTZUNGSARTEN_MASKEN ON TBL_NUTZUNGSARTEN_MASKEN.MaskenID = TBL_MASKEN.ID  ORDER BY REIHENFOLGE";
            try
            {
                // The parameter collection is empty because the query has no placeholders.
                DataTable dtMasken = da.getDataTable(strSql, sqlParameterCollection);
                return dtMasken;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Lists every field definition assigned to a mask that is linked to at least one
        /// Nutzungsart, sorted by field name. A field used on several such masks appears once per
        /// mask, told apart by RelationID (the TBL_MASKEN_FELDER row ID) and MaskeID.
        /// </summary>
        public DataTable getAllFeldenFromMaskenByNutzungsart()
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = " SELECT  dbo.TBL_FELDDEFINITIONEN.ID, dbo.TBL_MASKEN_FELDER.ID AS RelationID, " +
            		 "dbo.TBL_FELDDEFINITIONEN.Name, dbo.TBL_MASKEN_FELDER.MaskenID AS MaskeID " +
                            " FROM dbo.TBL_FELDDEFINITIONEN INNER JOIN  dbo.TBL_MASKEN_FELDER ON " +
            		 "dbo.TBL_FELDDEFINITIONEN.ID = dbo.TBL_MASKEN_FELDER.FeldDefinitionenID WHERE " +
                            "(dbo.TBL_MASKEN_FELDER.MaskenID IN (SELECT dbo.TBL_MASKEN.ID FROM dbo.TBL_MASKEN INNER JOIN " +
            		 "dbo.TBL_NUTZUNGSARTEN_MASKEN ON dbo.TBL_NUTZUNGSARTEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID)) " +
                            "ORDER BY dbo.TBL_FELDDEFINITIONEN.Name ";

            try
            {
                // This method passes the query to DAL, while most others in this class use da.
                DataTable dtTemp = DAL.getDataTable(strSql, sqlParameterCollection);
                return dtTemp;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the whole TBL_MASKEN row for one ID. An unknown ID makes Rows[0] throw, which is
        /// reported as a Critical GarbeRa and gives null.
        /// </summary>
        public DataRow getMaskeByMaskenID(int MaskenID)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select * from TBL_MASKEN WHERE ID = @MASKENID";

            try
            {
                // The parameter is added as "@MaskenID" while the SQL text spells it "@MASKENID".
                // Keep the two spellings in mind when changing either one.
                sqlParameterCollection.Add("@MaskenID", MaskenID, SqlDbType.Int);
                DataTable dtMaske = da.getDataTable(strSql, sqlParameterCollection);
                DataRow r = dtMaske.Rows[0];
                return r;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("MaskenID", MaskenID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }


        /// <summary>
        /// Returns all Nutzungsart link rows of one mask, with every column of the link table. An
        /// unlinked mask gives an empty table, not null.
        /// </summary>
        public DataTable getNutzungsartenByMaskenID(int MaskenID)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select * from tbl_Nutzungsarten_Masken where MaskenID = @MASKENID";

            try
            {
                sqlParameterCollection.Add("@MASKENID", MaskenID, SqlDbType.Int);
                DataTable dt = DAL.getDataTable(strSql, sqlParameterCollection);
                return dt;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("MaskenID", MaskenID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }


        /// <summary>
        /// Sets or clears the Pflichtfeld flag of one field on one mask, selected by mask ID and
        /// FeldDefinitionenID (not the link row ID). It returns true whenever the statement is sent
        /// without an exception, even if no row matched.
        /// </summary>
        public bool alterPflichtfeldOnMasken_FelderByID(int MaskenID, int FeldID, bool Pflichtfeld)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Update TBL_MASKEN_FELDER SET PFLICHTFELD = @PFLICHTFELD WHERE MaskenID = @MaskenID AND FeldDefinitionenID = @FeldID";

            try
            {
                sqlParameterCollection.Add("@MaskenID", MaskenID, SqlDbType.Int);
                sqlParameterCollection.Add("@FeldID", FeldID, SqlDbType.Int);
                // The bool is bound as SqlDbType.Bit, so true is stored as 1 and false as 0.
                sqlParameterCollection.Add("@Pflichtfeld", Pflichtfeld, SqlDbType.Bit);
                da.sendStatement(strSql, sqlParameterCollection);
                return true;
            }
            catch (Exception exc)
            {
                // Unlike the other write methods, this failure is reported at level Critical, not
                // CriticalReloadRequired.
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("MaskenID", MaskenID);
                e.Data.Add("FeldID", FeldID);
                e.Data.Add("Pflichtfeld", Pflichtfeld);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return false;
            }
        }

        /// <summary>
        /// Overwrites name, layout XML and Bezeichnung of one mask in a single statement, so all
        /// three must be supplied even when only one changes. It returns true once the statement
        /// has been sent without an exception.
        /// </summary>
        public bool updateMaske(int MaskenID, string Name, string LayoutXML, string Bezeichnung)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Update TBL_MASKEN set Name = @Name, LayoutXML = @LayoutXML, Bezeichnung = @BEZEICHNUNG where ID = @MASKENID ";
            try
            {
                sqlParameterCollection.Add("@MASKENID", MaskenID, SqlDbType.Int);
                // All three text values are bound as VarChar.
                sqlParameterCollection.Add("@Name", Name, SqlDbType.VarChar);
                sqlParameterCollection.Add("@LayoutXML", LayoutXML, SqlDbType.VarChar);
                sqlParameterCollection.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
                da.sendStatement(strSql, sqlParameterCollection);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.CriticalReloadRequired, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("MaskenID", MaskenID);
                // Only non-null text values are attached to the error data. The ID is always
                // attached.
                if (LayoutXML != null)
                    e.Data.Add("LayoutXML", LayoutXML);
                if (Bezeichnung != null)
                    e.Data.Add("Bezeichnung", Bezeichnung);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return false;
            }
        }

        /// <summary>
        /// Removes one mask from one Nutzungsart. The Reihenfolge values of the remaining links are
        /// not renumbered, so a gap can remain that the ±1 neighbour lookups will not step across.
        /// </summary>
        public bool deleteMaskeFromNutzungsarten_Masken(int NutzungsartID, int MaskenID)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Delete from TBL_NUTZUNGSARTEN_MASKEN where NutzungsartID = @NUTZUNGSARTID and MaskenID = @MASKENID";

            try
            {
                sqlParameterCollection.Add("@NUTZUNGSARTID", NutzungsartID, SqlDbType.Int);
                sqlParameterCollection.Add("@MASKENID", MaskenID, SqlDbType.Int);
                da.sendStatement(strSql, sqlParameterCollection);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.CriticalReloadRequired, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("MaskenID", MaskenID);
                e.Data.Add("NutzungsartID", NutzungsartID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return false;
            }
        }

        /// <summary>
        /// Removes the link between one Warengruppe and one mask. The mask itself and its other
        /// links stay, and remaining positions keep their old numbers.
        /// </summary>
        public bool deleteMaskeFromWarenGruppen_Masken(int WarengruppenID, int MaskenID)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Delete from TBL_WARENGRUPPEN_MASKEN where WarengruppenID = @WARENGRUPPENID and MaskenID = @MASKENID";

            try
            {
                sqlParameterCollection.Add("@WARENGRUPPENID", WarengruppenID, SqlDbType.Int);
                sqlParameterCollection.Add("@MASKENID", MaskenID, SqlDbType.Int);
                da.sendStatement(strSql, sqlParameterCollection);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.CriticalReloadRequired, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("MaskenID", MaskenID);
                e.Data.Add("WarengruppenID", WarengruppenID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return false;
            }
        }

        /// <summary>
        /// Removes every mask link of one Warengruppe in one statement. It returns true even if the
        /// group had no links.
        /// </summary>
        public bool delete_All_MaskenFromWarenGruppen_Masken(int WarengruppenID)
        {
            // Unlike the other methods, the SQL string is built before the parameter collection
            // here. Both are still ready before the try block.
            string strSql = "Delete from TBL_WARENGRUPPEN_MASKEN where WarengruppenID = @WARENGRUPPENID";
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            try
            {
                sqlParameterCollection.Add("@WARENGRUPPENID", WarengruppenID, SqlDbType.Int);
                da.sendStatement(strSql, sqlParameterCollection);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.CriticalReloadRequired, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("WarengruppenID", WarengruppenID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return false;
            }
        }

        /// <summary>
        /// Warengruppen counterpart of the Nutzungsart lookup. For aktuelleReihenfolge 2 it looks
        /// for the link at position 1. With no row-count check, an empty result throws in Rows[0]
        /// and is returned as null after a Critical GarbeRa.
        /// </summary>
        public DataRow getNiedrigereReihenfolgeOnWarengruppen_Masken(int WarengruppenID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select * from TBL_WARENGRUPPEN_MASKEN WHERE WarengruppenID = @WARENGRUPPENID AND Reihenfolge = @VORHERIGEREIHENFOLGE";

            try
            {
                sqlParameterCollection.Add("@WARENGRUPPENID", WarengruppenID, SqlDbType.Int);
                sqlParameterCollection.Add("@VORHERIGEREIHENFOLGE", (aktuelleReihenfolge - 1), SqlDbType.Int);
                DataTable dtReihenfolge = da.getDataTable(strSql, sqlParameterCollection);
                DataRow r = dtReihenfolge.Rows[0];
                return r;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("WarengruppenID", WarengruppenID);
                e.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Finds the Warengruppen link at aktuelleReihenfolge + 1. When the current mask is already
        /// last, the empty result is reported through the handler and null is returned.
        /// </summary>
        public DataRow getHoehereReihenfolgeOnWarengruppen_Masken(int WarengruppenID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select * from TBL_WARENGRUPPEN_MASKEN WHERE WarengruppenID = @WARENGRUPPENID AND Reihenfolge = @NAECHSTEREIHENFOLGE";

            try
            {
                sqlParameterCollection.Add("@WARENGRUPPENID", WarengruppenID, SqlDbType.Int);
                sqlParameterCollection.Add("@NAECHSTEREIHENFOLGE", (aktuelleReihenfolge + 1), SqlDbType.Int);
                DataTable dtReihenfolge = da.getDataTable(strSql, sqlParameterCollection);
                DataRow r = dtReihenfolge.Rows[0];
                return r;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("WarengruppenID", WarengruppenID);
                e.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Largest Reihenfolge among the masks of one Warengruppe. A result of "6" gives 6; an
        /// empty string or a failure gives 0.
        /// </summary>
        public int gethoechsteReihenfolgeOnWarengruppenMasken(int WarengruppenID)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Select max(Reihenfolge) from TBL_WARENGRUPPEN_MASKEN where WarengruppenID = @WarengruppenID";

            try
            {
                sqlParameterCollection.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);
                // The same string conversion rules apply as in the Nutzungsart version above.
                string hoechsteReihenfolge = da.getScalar(strSql, sqlParameterCollection);
                if (!(hoechsteReihenfolge.Equals("")))
                {
                    return Convert.ToInt32(hoechsteReihenfolge);
                }
                else
                    return 0;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Critical, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("WarengruppenID", WarengruppenID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return 0;
            }
        }

        /// <summary>
        /// Writes a new position for one Warengruppe and mask pair. Other rows are left as they
        /// are, so keeping positions unique is the caller's job.
        /// </summary>
        public void alterReihenfolgeOnWarengruppen_Masken(int WarengruppenID, int MaskenID, int neueReihenfolge)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "Update TBL_WARENGRUPPEN_MASKEN set Reihenfolge = @REIHENFOLGE WHERE WarengruppenID = @WARENGRUPPENID AND MaskenID = @MASKENID";

            try
            {
                sqlParameterCollection.Add("@WARENGRUPPENID", WarengruppenID, SqlDbType.Int);
                sqlParameterCollection.Add("@MASKENID", MaskenID, SqlDbType.Int);
                sqlParameterCollection.Add("@REIHENFOLGE", neueReihenfolge, SqlDbType.Int);
                da.sendStatement(strSql, sqlParameterCollection);
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.CriticalReloadRequired, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("WarengruppenID", WarengruppenID);
                e.Data.Add("MaskenID", MaskenID);
                e.Data.Add("neueReihenfolge", neueReihenfolge);

                new GarbeRa.GarbeRaHandler().Handle(e);
            }
        }

        /// <summary>
        /// Deletes the mask row by ID. Its link rows in the Warengruppen, Nutzungsarten,
        /// Objektarten and field tables are not touched by this statement.
        /// </summary>
        public bool deleteMasken(int ID)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strSql = "DELETE FROM TBL_MASKEN WHERE ID = @ID";

            try
            {
                sqlParameterCollection.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(strSql, sqlParameterCollection);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.CriticalReloadRequired, exc);

                e.Data.Add("SQL", strSql);
                e.Data.Add("Parameter", sqlParameterCollection);
                e.Data.Add("ID", ID);

                new GarbeRa.GarbeRaHandler().Handle(e);
                return false;
            }
        }

        /// <summary>
        /// Tells whether any mask already has exactly this name by counting matching rows. A count
        /// of 0, an empty string or a non-numeric result all give false.
        /// </summary>
        public bool existsMaske(string Name)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            string strResult = null;
            string strSql = "SELECT COUNT(ID) FROM TBL_MASKEN WHERE Name = @Name";
            sqlParameterCollection.Add("@Name", Name, SqlDbType.VarChar);
            // This call sits outside any try block, so an exception from getScalar reaches the
            // caller. The only exception handled below is the one from Convert.ToInt32.
            strResult = this.da.getScalar(strSql, sqlParameterCollection);
            if (strResult.Length > 0)
            {
                try
                {
                    Int32 result = Convert.ToInt32(strResult);
                    // COUNT may exceed 1 if names are duplicated already, so any positive count
                    // counts as existing.
                    if (result > 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Critical, ex);

                    e.Data.Add("SQL", strSql);
                    e.Data.Add("Parameter", sqlParameterCollection);
                    if (Name != null)
                        e.Data.Add("Name", Name);

                    new GarbeRa.GarbeRaHandler().Handle(e);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Checks INFORMATION_SCHEMA.TABLES for a table with this name in any schema, matching by
        /// name only.
        /// </summary>
        public bool existsTable(string tabelle)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            String strSql = "SELECT * from INFORMATION_SCHEMA.TABLES where TABLE_NAME=@TABELLE";
            try
            {
                sqlParameterCollection.Add("@TABELLE", tabelle, SqlDbType.VarChar);
                DataTable dt = this.DAL.getDataTable(strSql, sqlParameterCollection);
                // A null table and a table with no rows both give false.
                if (dt != null && dt.Rows.Count > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds and runs a CREATE TABLE statement: an IDENTITY ID column, one column per row of
        /// dtFelder, and a clustered primary key on ID. dtFelder rows hold the column name at index
        /// 0, its SQL type at index 1 and extra text at index 2. It returns false before sending
        /// anything if any row fails the checks, and false if the statement fails. An empty
        /// dtFelder yields a table with only ID.
        /// </summary>
        public bool createDynamischeListe(string tabelle, DataTable dtFelder)
        {
            DataAccessParameterCollection sqlParameterCollection = new DataAccessParameterCollection();
            // The table name goes through QuoteBezeichner, so a name with spaces or a closing
            // bracket still forms one bracketed identifier.
            String strSql = "CREATE TABLE [dbo]." + QuoteBezeichner(tabelle) + "( " +
                "[ID] [int] IDENTITY(1,1) NOT NULL, ";
            foreach (DataRow dr in dtFelder.Rows)
            {
                // The type must be a single word, optionally bracketed, with an optional size in
                // parentheses. "varchar(50)", "decimal(18, 2)" and "[nvarchar](max)" pass, while
                // anything containing a semicolon, quote or second word fails. The extra text may
                // contain only letters, digits and spaces, so "NOT NULL" and "" pass.
                if (!Regex.IsMatch(Convert.ToString(dr[1]), @"^\[?[A-Za-z0-9_ ]+\]?(\(\s*(\d+|max)\s*(,\s*\d+)?\s*\))?\s*$", RegexOptions.IgnoreCase)
                    || !Regex.IsMatch(Convert.ToString(dr[2]), @"^[A-Za-z0-9 ]*$"))
                    return false;
                // The column name is quoted, while type and extra text are inserted as written
                // because they were checked above. Every column ends with ", ", which also
                // separates the last column from the CONSTRAINT clause added next.
                strSql = strSql + QuoteBezeichner(Convert.ToString(dr[0])) + " " + dr[1] + " " + dr[2] + ", ";
            }
            // The key is named "PK_" plus the table name. Table "Farben" gives the constraint
            // [PK_Farben].
            strSql = strSql + "CONSTRAINT " + QuoteBezeichner("PK_" + tabelle) + " PRIMARY KEY CLUSTERED ( " +
                "[ID] ASC " +
                ") WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                ") ON [PRIMARY]";
            try
            {
                // The parameter collection stays empty because every value is built into the
                // statement text.
                da.sendStatement(strSql, sqlParameterCollection);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Wraps a name in square brackets and doubles every closing bracket inside it, so "Menge"
        /// becomes "[Menge]" and "a]b" becomes "[a]]b]". A name that already starts with "[" and
        /// ends with "]" loses those first, so "[Menge]" stays "[Menge]". A lone "[" has length 1,
        /// is not unwrapped, and gives "[[]".
        /// </summary>
        private static string QuoteBezeichner(string name)
        {
            // Ein schon geklammerter Name ([lfd. Nummer]) wird nicht doppelt geklammert.
            if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2);
            // Doubling "]" keeps a bracket in the name from ending the identifier early.
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
