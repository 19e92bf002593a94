/*
 * Adapts the consumption model to the QUALARO import table. The base class is given the table name
 * eTBL_EINSAETZE_FROM_QUALARO, and GetImportData reads each distinct pair of mission number and
 * date from that table.
 */
using ZenraVo.BLL;
using ZenraVo.DAL;

using MiroVex.Basis;
using MiroVex.Basis.Models;

using System.Windows.Forms;
using System.Data;

namespace MiroVex.Custom.QUALARO.Models
{
    /// <summary>
    /// QUALARO Anpassungen im VerbrauchModel der Hilfsmittelabrechnung
    /// </summary>
    public class VerbrauchModelQUALARO : VerbrauchModel
    {
        #region Fields
        private string _name;
        private string _importTableName = "";
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VerbrauchModelQUALARO(string pModelName) : base(pModelName, "eTBL_EINSAETZE_FROM_QUALARO") 
        {
            _name = pModelName;    
        }
        #endregion

        #region Datenimport
        /// <summary>
        /// Datenimport der Einsätze aus der Importtabelle.
        /// </summary>
        public override DataTable GetImportData(DataAccessSQLClient pDAL)
        {
            return GetImportDataFromQUALARO(pDAL);
        }

        /// <summary>
        /// Einsätze der QUALARO Importtabelle ohne Duplikate einlesen.
        /// </summary>
        /// <param name="pDAL">SQLClient</param>
        private DataTable GetImportDataFromQUALARO(DataAccessSQLClient pDAL)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            // The table name is formatted into the SQL text rather than passed as a parameter, so
            // the parameter collection stays empty; DISTINCT collapses repeated rows of the same
            // mission.
            string sql = string.Format(
                        "SELECT DISTINCT Einsatznummer, Einsatzdatum FROM {0} "
                        , base.ImportTableName);

            DataTable result = pDAL.getDataTable(sql, p);
            // The result is named after the import table so callers can find it under that name.
            result.TableName = base.ImportTableName;
            return result;
        }
        #endregion
    }
}
