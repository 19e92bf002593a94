/*
 * Collects SqlParameter objects. It adds a helper that builds a typed parameter, and a summary
 * string of the names and values.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data;

namespace ZenraVo.DAL
{
    /// <summary>
    /// A mor eneat implementation of the paramslist
    /// </summary>
    [Serializable]
    public class DataAccessParameterCollection : List<SqlParameter>
    {
        
        public void Add(string pParamName, Object pValue, SqlDbType pDBType)
        {
            SqlParameter nP = new SqlParameter(pParamName, pDBType);
            // A null value becomes DBNull.Value, so the parameter is sent as SQL NULL.
            if (pValue == null) nP.Value = DBNull.Value; else nP.Value = pValue ;

            this.Add(nP);

            
        }

        public override string ToString()
        {
            string sReturn = "";
            foreach (SqlParameter p in this)
            {
                sReturn += ", " + p.ParameterName + "=" + p.Value;
            }
            // This drops the leading ", ": for "@a=1" and "@b=x" it turns ", @a=1, @b=x" into
            // "@a=1, @b=x". An empty collection returns "".
            if (sReturn.Length > 1) sReturn = sReturn.Substring(2);

            return sReturn;
        }

    }
}
