using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.Forms.Verwaltung2
{
    /// <summary>
    /// Schlägt den nächsten Code eines Nummernkreises vor: die numerischen Werte der Spalte in den
    /// Zeilen, die die Bedingung erfüllen, mit führenden Nullen auf die Stellenzahl gebracht.
    /// Autoincrement und MaxPlus: höchster Wert + 1; Lowest: die kleinste freie Nummer ab 1.
    /// </summary>
    public class NummernkreisGenerator
    {
        public enum ModeEnum { Autoincrement, Lowest, MaxPlus }

        public ModeEnum Mode = ModeEnum.Autoincrement;

        private DataAccessSQLClient dal;
        private int stellen;
        private string tabelle, spalte, bedingung;

        public NummernkreisGenerator(DataAccessSQLClient pDAL, int pStellen, string pTabelle, string pSpalte, string pBedingung)
        {
            dal = pDAL;
            stellen = pStellen;
            tabelle = pTabelle;
            spalte = pSpalte;
            bedingung = pBedingung;
        }

        public string NextAvailable()
        {
            string sql = "SELECT " + spalte + " FROM " + tabelle + (String.IsNullOrEmpty(bedingung) ? "" : " WHERE " + bedingung);
            DataTable dt = dal.getDataTable(sql, new DataAccessParameterCollection());
            HashSet<long> belegt = new HashSet<long>();
            long max = 0;
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                {
                    long n;
                    if (long.TryParse(row[0].ToString().Trim(), out n))
                    {
                        belegt.Add(n);
                        max = Math.Max(max, n);
                    }
                }
            long next = max + 1;
            if (Mode == ModeEnum.Lowest)
                for (next = 1; belegt.Contains(next); next++) { }
            return next.ToString().PadLeft(stellen, '0');
        }
    }
}
