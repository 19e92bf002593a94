/*
 * Turns CSV lines into a DataTable. read loads every line of the file with Encoding.Default and
 * passes them to ReadAnfangBis. ReadAnfangBis splits each line with one regex, built in the
 * constructor from the delimiter. It takes column names from the first line when hasHeader is set
 * and widens the table as wider rows appear. Any exception goes to the GarbeRa handler, and the
 * rows read so far are returned.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using LanvaFen.IMPORT.Mapping;
using System.Data;
using System.Text.RegularExpressions;
using GarbeRa;

namespace LanvaFen.IMPORT.BLL.logic
{
    /// <summary>
    /// Liest die CSV Datei nur bis zu der bestimmte zeile(die Pruefdefinitionsblock enthaelt)ein.
    /// </summary>
    public class ReadCSV
    {
        private string path;

        private bool hasHeader = false;

        private string pattern;
        char _delimiter;
        /// <summary>
        /// Defaults hasHeader to true, so the first line is taken as column names.
        /// </summary>
        public ReadCSV(string path, char delimiter)
            : this(path, delimiter, true)
        {
        }

        /// <summary>
        ///  Liest die CSV Datei nur bis zu der bestimmte zeile(die Pruefdefinitionsblock enthaelt)ein.
        /// </summary>
        /// <param name="path">Der Pfad. -Name mit einbeziehen (D:\blabal.csv)</param>
        /// <param name="delimiter">Z.B  ';'</param>
        /// <param name="hasHeader">hasHeader - true, wenn die Spaltennamen vorhanden sind, sonst false</param>
        public ReadCSV(string path, char delimiter, bool hasHeader)
        {
            if (path == null)
            {
                throw new ArgumentNullException();
            }
            // Alternatives are tried left to right: a quoted field that may contain doubled
            // quotes, a simple quoted field, an unquoted run of non-delimiter characters, or a
            // lone delimiter standing for an empty field. Each field match includes its trailing
            // delimiter, which is trimmed off later.
            pattern = @"(('|"")([^'""]|('|""){2})*('|"")(" +
                delimiter + @"|$))" +
                @"|('|"")[^'""]*('|"")(" + delimiter + @"|$)" +
                @"|[^" + delimiter + @"]+(" + delimiter + @"|$)" +
                @"|(" + delimiter + @")";

            this.path = path;
            _delimiter = delimiter;
            this.hasHeader = hasHeader;
        }

        /// <summary>
        /// Liest Datei bis zu einem Zeile ein
        /// </summary>
        /// <param name="zeile">Die Zeile bis wo sie eingelesen werden soll.</param>
        /// <returns>Die Datei in einem DataTable Format</returns>
        public DataTable ReadAnfangBis(int zeile, string[] datei)
        {
            DataTable csvTable = new DataTable();
            String[] CSvData = datei;
            try
            {

                Regex csvParser = new Regex(pattern);
                int i = 0;
                MatchCollection mc = null;

                for (int row = 0; row < zeile + (hasHeader ? 1 : 0); row++)
                {
                    // i counts single-field lines; once 1000 have been seen, every later line goes
                    // in unsplit as one value.
                    if (i < 1000)
                    {
                        mc = csvParser.Matches(CSvData[row]);

                        if (hasHeader && row == 0)
                        {
                            // A repeated header name makes Columns.Add throw, which stops the
                            // read.
                            for (int j = 0; j < mc.Count && csvTable.Columns.Count < mc.Count; j++)
                            {
                                csvTable.Columns.Add(mc[j].Value.Trim(new char[] { '\'', '"', _delimiter }));

                            }

                        }
                        else
                        {
                            // Columns grow to the widest line seen so far and get DataTable's
                            // default names. Rows narrower than the table leave their remaining
                            // cells DBNull.
                            for (int j = 0; j < mc.Count && csvTable.Columns.Count < mc.Count; j++)
                            {
                                csvTable.Columns.Add("");

                            }
                            // A line with no match, such as an empty one, adds no row. Trim strips
                            // every leading and trailing quote or delimiter, so 'a'; becomes a.
                            if (mc.Count > 1)
                            {

                                ArrayList list = new ArrayList();
                                foreach (Match m in mc)
                                {
                                    list.Add(m.Value.Trim(new char[] { '\'', '"', _delimiter }));
                                }
                                csvTable.Rows.Add(list.ToArray());
                            }
                            else if (mc.Count == 1)
                            {

                                i++;
                                if (mc.Count > 0)
                                    csvTable.Rows.Add(mc[0].Value.Trim(new char[] { '\'', '"', _delimiter }));
                                else
                                    csvTable.Rows.Add(CSvData[row]);



                            }
                        }

                    }
                    else
                    {
                        csvTable.Rows.Add(CSvData[row]);
                    }
                }

            }
            catch (Exception ex)
            {
                var e = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                eh.Handle(e);
            }
            return csvTable;
        }

        /// <summary>
        /// Ueberschreibt der DataTable
        /// </summary>
        /// <returns>Die Datei in einem DataTable Format</returns>
        public DataTable read()
        {
            string[] CSvData;
            CSvData = File.ReadAllLines(path, Encoding.Default);
            // The header line is subtracted here because ReadAnfangBis adds it back, so every line
            // of the file is read.
            return ReadAnfangBis(CSvData.Length - (hasHeader ? 1 : 0), CSvData);

        }

    }
}
