/*
 * Reads, print-stamps and relabels rows of the barcode table through an injected data-access
 * client, taking each SQL text from clsSQLBefehle. Every call builds its own parameter collection
 * and sends one statement. SetBezeichnung alone lets database errors reach the caller.
 */
using System;
using System.Collections.Generic;
using ZenraVo.DAL;
using System.Data;

namespace QualeVik.BLL
{
    /// <summary>
    /// Data access for the barcode print list; database errors from reads and print stamping are
    /// swallowed, so callers cannot tell a failure from an empty result.
    /// </summary>
    public class BarcodeDruckereiDB
    {

        public DataAccessSQLClient Dal;
        public BarcodeDruckereiDB(DataAccessSQLClient pDal)
        {
            Dal = pDal;
        }
        public DataTable GetAll()
        {
            try
            {
                DataAccessParameterCollection MyParams = new DataAccessParameterCollection();
                return Dal.getDataTable(QualeVik.BLL.clsSQLBefehle.GetAll, MyParams);
            }
            catch (Exception)
            {
                // A failed read yields null rather than a table, so callers must null-check before
                // touching rows.
                return null;
            }
            

        }
        public void SetGedruckt(string sBarcode)
        {
            try
            {
                DataAccessParameterCollection MyParams = new DataAccessParameterCollection();
                // The name @BARCODE must match the placeholder in the SetGedruckt text.
                MyParams.Add("@BARCODE", sBarcode, System.Data.SqlDbType.VarChar);
                Dal.sendStatement(QualeVik.BLL.clsSQLBefehle.SetGedruckt, MyParams);
            }
            catch (Exception)
            {
            }
            
        }
        public void SetBezeichnung(string Bezeichnung, List<string> Inventarnummern)
        {
            try
            {
                // Sends one update per barcode; an empty list sends nothing, and a failure on,
                // say, the second of three stops the loop before the third.
                foreach (string item in Inventarnummern)
                {
                    // A fresh collection per item keeps each statement to exactly its two
                    // parameters.
                    DataAccessParameterCollection MyParams = new DataAccessParameterCollection();
                    MyParams.Add("@Bezeichnung", Bezeichnung, System.Data.SqlDbType.VarChar);
                    MyParams.Add("@Barcode", item, System.Data.SqlDbType.VarChar);
                    Dal.sendStatement(QualeVik.BLL.clsSQLBefehle.SetBezeichnung, MyParams);
                }
               
            }
            catch (Exception)
            {
                // Rethrowing preserves the original stack trace.
                throw;
            }
        }
    }
}
