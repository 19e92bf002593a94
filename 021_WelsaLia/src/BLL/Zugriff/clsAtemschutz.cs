/*
 * Reads and stores the Atemschutz time for a duty-book entry and a person. Both IDs go as integer
 * SQL parameters to statements held in clsSQLBefehle, which the shared Global.DAL runs. The read
 * drops any failure and falls back to 0. The save passes failures on to the caller.
 */
using System;

namespace WelsaLia.BLL.Zugriff
{
    class clsAtemschutz
    {
        public static int GetAtemschutzZeitByDienstbuchID()
        {
            return 0;
        }

        public static int GetAtemschutzZeitByPersonalID()
        {
            return 0;
        }

        public static int GetAtemschutzZeitByDienstbuchAndPersonalID(int DienstbuchID, int PersonalID)
        {
            string Result = "";
            int Zeit = 0;

            // Any exception raised while building the parameters or running the query is caught
            // and dropped, so a failed read returns 0, the same value a missing row gives.
            try
            {
                ZenraVo.DAL.DataAccessParameterCollection Parameters = new ZenraVo.DAL.DataAccessParameterCollection();

                Parameters.Add("@DIENSTBUCHID", DienstbuchID, System.Data.SqlDbType.Int);
                Parameters.Add("@PERSONALID", PersonalID, System.Data.SqlDbType.Int);
                Result = WelsaLia.Global.DAL.getScalar(clsSQLBefehle.AtemSchutzGetZeitByDienstbuchAndPersonal, Parameters);
                // TryParse leaves Zeit at 0 when the scalar is null, empty or not a whole number,
                // and its bool result is ignored; for example "45" gives 45 but "12.5" gives 0.
                Int32.TryParse(Result, out Zeit);
            }
            catch(Exception)
            {

            }

            return Zeit;
        }

        /// <summary>
        /// Any failure is passed on to the caller, so the caller can tell whether the time was stored.
        /// </summary>
        public static void SaveAtemschutzZeit(int DienstbuchID, int PersonalID, int ZeitMinuten)
        {
            try
            {
                ZenraVo.DAL.DataAccessParameterCollection Parameters = new ZenraVo.DAL.DataAccessParameterCollection();

                Parameters.Add("@DIENSTBUCHID", DienstbuchID, System.Data.SqlDbType.Int);
                Parameters.Add("@PERSONALID", PersonalID, System.Data.SqlDbType.Int);
                // ZeitMinuten is passed unchanged as an Int parameter with no range check here, so
                // 0 or a negative value reaches the statement as given.
                Parameters.Add("@ZEITATEMSCHUTZ", ZeitMinuten, System.Data.SqlDbType.Int);
                WelsaLia.Global.DAL.ExecuteNonQuery(clsSQLBefehle.AtemschutzSaveZeit, Parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
