using System;
using System.Data.SqlClient;

namespace GarbeRa
{
    /// <summary>
    /// Raised by the data access layer for a custom SQL error ("DREM;text"); Meldung is the text
    /// after the ';'.
    /// </summary>
    public class CustomSqlErrorEventArgs : EventArgs
    {
        public delegate void CustomSqlErrorThrownDelegate(object sender, CustomSqlErrorEventArgs e);

        public SqlException SqlException { get; private set; }
        public string Meldung { get; private set; }

        public CustomSqlErrorEventArgs(SqlException pException, string pMeldung)
        {
            SqlException = pException;
            Meldung = pMeldung;
        }
    }
}
