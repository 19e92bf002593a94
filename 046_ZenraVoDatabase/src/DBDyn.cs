/*
 * Reads and maintains rows of MOD_BUCHUNGSARTEN, and checks whether a Buchungsart/Warengruppe link
 * is referenced in MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN. Each method binds typed parameters into a
 * DataAccessParameterCollection and passes the SQL to the shared da object through getDataTable,
 * sendStatement or getScalar. Inside a try block, a failure is wrapped in a GarbeRa together with
 * the SQL, the parameters and the inputs, and handed to a GarbeRaHandler. The caller then gets
 * false, null or nothing back instead of an exception. checkBuchungsart_WG_IDOnUSE depends on
 * getBuchungsart_WGByBuchungsartID_AND_WarengruppenID to resolve the link ID before it counts
 * references.
 */
using System;


using ZenraVo.BLL;
using ZenraVo.DAL;
using GarbeRa;

using System.Data;
using ZenraVo.DAL;
namespace ZenraVo.Database
{
    public partial class DB
    {

        #region "Buchungsart - BL"

        /// <summary>
        /// Works in two steps. It first resolves the link row for the pair and takes that row's ID.
        /// It then queries the cost table for rows that reference the ID. It returns true only when
        /// a link exists and at least one referencing row is found. A missing link, a null table or
        /// any exception returns false.
        /// </summary>
        public bool checkBuchungsart_WG_IDOnUSE(int BuchungsartID, int WarengruppeID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String sql = "Select * from MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN WHERE Buchungsart_WG_ID = @Buchungsart_WG_ID";

            try
            {
                DataTable dt = getBuchungsart_WGByBuchungsartID_AND_WarengruppenID(BuchungsartID, WarengruppeID);
                if (dt.Rows.Count > 0)
                {

                    // Only the first matching link row is used. If several link rows match the
                    // pair, the others are never checked.
                    int Buchungsart_WG_ID = System.Convert.ToInt32(dt.Rows[0]["ID"]);
                    dapc.Add("@Buchungsart_WG_ID", Buchungsart_WG_ID, SqlDbType.Int);

                    DataTable dt2 = da.getDataTable(sql, dapc);

                    if (dt2 != null)
                    {
                        if (dt2.Rows.Count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // The error is logged at Info level and the method returns false. A failed lookup
                // therefore looks the same to the caller as an unused link.
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("BuchungsartID", BuchungsartID);
                ohe.Data.Add("WarengruppeID", WarengruppeID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return false;
            }

        }

   

   


        /// <summary>
        /// Returns every row of MOD_BUCHUNGSARTEN, unfiltered and unsorted. A null result means the
        /// query threw.
        /// </summary>
        public DataTable getBuchungsarten()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String sql = "Select * from MOD_BUCHUNGSARTEN";

            try
            {
                return da.getDataTable(sql, dapc);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }

        }



        /// <summary>
        /// Inserts a row with only Name set. Name uniqueness is checked separately by
        /// existsBuchungsart, not here. Errors are logged at Warning level and are not rethrown, so
        /// the caller gets no signal of failure.
        /// </summary>
        public void addBuchungsart(string Name)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String sql = "Insert into MOD_BUCHUNGSARTEN (Name) VALUES (@NAME)";

            try
            {
                dapc.Add("@NAME", Name, SqlDbType.VarChar);

                da.sendStatement(sql, dapc);

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);

                // Name is attached to the error data only when it is not null.
                if (Name != null) ohe.Data.Add("Name", Name);


                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);

            }

        }





        /// <summary>
        /// Renames the row with the given ID. An ID that matches no row updates nothing and raises
        /// no error. Failures are logged at Error level and swallowed.
        /// </summary>
        public void updateBuchungsart(int ID, string Name)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String sql = "Update MOD_BUCHUNGSARTEN set Name = @NAME where ID = @ID";

            try
            {
                dapc.Add("@ID", ID, SqlDbType.Int);
                dapc.Add("@NAME", Name, SqlDbType.VarChar);

                da.sendStatement(sql, dapc);

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("ID", ID);
                if (Name != null) ohe.Data.Add("Name", Name);
                 
                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);

            }


        }



        /// <summary>
        /// Deletes the row with the given ID. An unknown ID deletes nothing. Database failures are
        /// logged at Error level and are not rethrown.
        /// </summary>
        public void deleteBuchungsart(int ID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String sql = "Delete from MOD_BUCHUNGSARTEN where ID = @ID";

            try
            {
                dapc.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(sql, dapc);

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("ID", ID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);

            }


        }


        /// <summary>
        /// Counts rows named Name whose ID differs from nichtzuBeachtendeID, so a rename does not
        /// match the row being edited. Example: renaming row 5 to a name held only by row 5 gives a
        /// count of 0, so the result is false. Passing an ID that no row has checks all rows.
        /// </summary>
        public bool existsBuchungsart(string Name, int nichtzuBeachtendeID)
        {

            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string val = null;
            string sql = "SELECT COUNT(ID) FROM MOD_BUCHUNGSARTEN WHERE Name = @NAME and ID != @ID";


            dapc.Add("@Name", Name, SqlDbType.VarChar);
            dapc.Add("@ID", nichtzuBeachtendeID, SqlDbType.Int);
            // This statement sits outside the try block, so a database error here reaches the
            // caller instead of the exception handler.
            val = da.getScalar(sql, dapc);

            // val holds the scalar as text. An empty string is treated as no match. Text that
            // Convert.ToInt32 cannot parse also ends in false through the catch.
            if (val.Length > 0)
            {
                try
                {

                    int anzahl = System.Convert.ToInt32(val);
                    if (anzahl > 0)
                        return true;
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }


  



        #endregion
    }
}
