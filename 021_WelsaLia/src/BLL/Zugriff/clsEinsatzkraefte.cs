/*
 * Handles the personnel rows of a duty-book entry. It lists them, reads one person's row, counts
 * staff per inventory item, and adds, updates and deletes rows, all through named statements in
 * clsSQLBefehle run by Global.DAL. Adding and updating send their statement first and then call
 * GetLastRowID as a separate query, so that call must come after the write. No method here catches
 * exceptions, so database and parse failures reach the caller.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace WelsaLia.BLL.Zugriff
{
    class clsEinsatzkraefte
    {
        public static Int64 GetLastRowID()
        {
            // -1 is kept when the scalar is null or empty; otherwise the text is converted, so
            // "1207" gives 1207, while non-numeric text makes Convert.ToInt64 throw.
            Int64 ID = -1;

            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            string DIString = Global.DAL.getScalar(clsSQLBefehle.EinsatzkraefteGetLastID, Parameters);
            if (!string.IsNullOrEmpty(DIString))
            {
                ID = Convert.ToInt64(DIString);
            }
            return ID;
        }

        public static DataTable GetKraefteByDienstbuchID(object DienstbuchID)
        {
            DataTable EinsatzkraefteDT = new DataTable();
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();

            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            // The empty table made above is replaced by whatever getDataTable returns, so this
            // method adds no guarantee that the result is non-null.
            EinsatzkraefteDT = Global.DAL.getDataTable(clsSQLBefehle.EinsatzkraefteSelectByDienstbuchID, Parameters);

            return EinsatzkraefteDT;
        }

        public static DataTable GetKraftByDienstbuchIDUndPersonalID(object DienstbuchID, object PersonalID)
        {
            DataTable EinsatzkraefteDT = new DataTable();
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();

            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@PersonalID", PersonalID, System.Data.SqlDbType.Int);
            EinsatzkraefteDT = Global.DAL.getDataTable(clsSQLBefehle.EinsatzkraftSelectByDienstbuchUndTeilnehmer, Parameters);

            return EinsatzkraefteDT;
        }

        public static string GetDienstbuchIDsByTeilnehmerID(object PersonalID)
        {
            string DIString = "";
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();

            Parameters.Add("@PersonalID", PersonalID, System.Data.SqlDbType.Int);
            // The scalar string is returned without parsing; its format comes from the SQL
            // statement, so callers must split or parse it themselves.
            DIString = Global.DAL.getScalar(clsSQLBefehle.EinsatzkraefteGetDienstbuchIDsByTeilnehmerID, Parameters);
            return DIString;

        }

        public static int GetInventarMannstaerkeByDienstbuchID(object DienstbuchID, object InventarID)
        {
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();

            Parameters.Add("@DIENSTBUCHID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
            string Anzahl = Global.DAL.getScalar(clsSQLBefehle.EinsatzkraefteGetMannstaerkeByDienstbuchIDUndInventar, Parameters);

            // A null or empty scalar counts as zero staff; otherwise int.Parse reads it, so "6"
            // gives 6, and text that is not an integer throws.
            if (!string.IsNullOrEmpty(Anzahl))
            {
                return int.Parse(Anzahl);
            }
            return 0;
        }
        
        public static Int64 AddEinsatzkraft(object DienstbuchID, object PersonalID, object InventarID, object abrechnungsrelevant)
        {
            Int64 ID = 0;
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@PersonalID", PersonalID, System.Data.SqlDbType.Int);

            // Only a null reference is turned into DBNull.Value so that the column is written as
            // SQL NULL; a DBNull passed in takes the first branch and has the same effect.
            if (InventarID != null)
            {
                Parameters.Add("@InventarID", InventarID, System.Data.SqlDbType.Int);
            }
            else
            {
                Parameters.Add("@InventarID", DBNull.Value, System.Data.SqlDbType.Int);
            }

            // abrechnungsrelevant is sent as a Bit parameter, so a bool or 0/1 value fits it.
            Parameters.Add("@ABRECHNUNGSRELEVANT", abrechnungsrelevant, System.Data.SqlDbType.Bit);

            Global.DAL.sendStatement(clsSQLBefehle.EinsatzkraefteInsert, Parameters);

            // The returned ID comes from the separate last-ID query after the insert, not from the
            // insert itself; the 0 set above is always replaced, and -1 comes back when that query
            // yields nothing.
            ID = GetLastRowID();

            return ID;
        }

        public static Int64 UpdateEinsatzkraft(object ID, object DienstbuchID, object PersonalID, object InventarID, object abrechnungsrelevant)
        {
            Int64 iID = 0;
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@PersonalID", PersonalID, System.Data.SqlDbType.Int);
            // The same null-to-DBNull rule as in AddEinsatzkraft applies, so passing null clears
            // the inventory link.
            if (InventarID != null)
            {
                Parameters.Add("@InventarID", InventarID, System.Data.SqlDbType.Int);
            }
            else
            {
                Parameters.Add("@InventarID", DBNull.Value, System.Data.SqlDbType.Int);
            }

            Parameters.Add("@ABRECHNUNGSRELEVANT", abrechnungsrelevant, System.Data.SqlDbType.Bit);
            Parameters.Add("@ID", ID, System.Data.SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.EinsatzkraefteUpdate, Parameters);
            // The value returned comes from the last-ID query, not from the ID argument.
            iID = GetLastRowID();

            return iID;
        }

        public static void DeleteEinsatzkraftByID(object ID)
        {
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            Parameters.Add("@ID", ID, System.Data.SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.EinsatzkraefteDelete, Parameters);
        }

        public static void DeleteEinsatzkraefteByPersonalIDDienstbuchID(object DienstbuchID, object PersonalID)
        {
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            Parameters.Add("@DienstbuchID", DienstbuchID, System.Data.SqlDbType.Int);
            Parameters.Add("@PersonalID", PersonalID, System.Data.SqlDbType.Int);

            Global.DAL.sendStatement(clsSQLBefehle.EinsatzkraefteDeleteByPersonalIDDienstbuchID, Parameters);
        }

    }
}
