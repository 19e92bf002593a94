/*
 * Parses a delimited text file into a DataTable. The constructors fix the path, delimiter and
 * header flag, and build one regular expression that splits a line into fields. Data reads the
 * file once through FileContent, which caches the lines, and hands them to ReadAnfangBis. Each
 * field value comes from a regex match that still carries its quotes and trailing delimiter, which
 * are trimmed off. Columns are added on demand, so the table grows to the width of its widest
 * line.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;

namespace ZenleLix
{
    public class ReadCSV
    {
        private String _path;
        private String _pattern;
        private Boolean _hasHeader;
        private char _delimer;

        /// <summary>
        /// Cached file lines; null until the first successful read, and reset to null when reading
        /// fails.
        /// </summary>
        private String[] _lines;

        /// <summary>
        /// Takes the import path from the config, so selecting an .xml progress file parses its
        /// sibling .csv file.
        /// </summary>
        public ReadCSV(ImportConfig theConfig) : this(theConfig.getImportFile(), theConfig.Delimiter, theConfig.Head) { }

        public ReadCSV(String path, char delimiter) : this(path, delimiter, true) { }

        public ReadCSV(String path, char delimiter, Boolean hasHeader)
        {
            if (path == null)
                throw new ArgumentNullException();

            _path = path;
            _delimer = delimiter;
            _hasHeader = hasHeader;

            // Four alternatives, tried in order: a quoted field that may contain doubled quotes, a
            // simpler quoted field, and a run of non-delimiter characters, each ending at a
            // delimiter or at line end, and finally a lone delimiter for an empty field. With ';'
            // the line "a";b;;c yields the matches "a"; then b; then ; then c, which are trimmed
            // to a, b, empty and c.
            _pattern = "(('|\")([^'\"]|('|\"){2})*('|\")(" + _delimer.ToString() + "|$))|"
                                + "('|\")[^'\"]*('|\")(" + _delimer.ToString() + "|$)|"
                                    + "[^" + _delimer.ToString() + "]+(" + _delimer.ToString() + "|$)|"
                                        + "(" + _delimer.ToString() + ")";
        }

        private String[] FileContent
        {
            get
            {
                try
                {
                    // The CSV files are German exports in the Windows ANSI code page (1252).
                    if (_lines == null && _path != null)
                        _lines = System.IO.File.ReadAllLines(_path, Encoding.GetEncoding(1252));
                }
                catch
                {
                    _lines = null;
                }
                return _lines;
            }
        }

        /// <summary>
        /// Parses the first zeile data lines of pFileData, plus the header line when _hasHeader is
        /// set, so the array must hold at least that many lines. Any exception ends parsing; it is
        /// passed to GarbeRaHandler at critical level, and the rows built so far are still
        /// returned.
        /// </summary>
        public DataTable ReadAnfangBis(int zeile, String[] pFileData)
        {
            DataTable theDatatable = new DataTable();
            try
            {
                Regex jumpOverRegex = new Regex(_pattern);
                MatchCollection jumpOverMatch = null;

                int unformattedDataCounter = 0;

                for (int i = 0; i < zeile + (_hasHeader ? 1 : 0); i++)
                {
                    // After 1000 single-match lines, every following line, whatever its shape, is
                    // stored unparsed in the first column.
                    if (unformattedDataCounter < 1000)
                    {
                        jumpOverMatch = jumpOverRegex.Matches(pFileData[i]);

                        if (_hasHeader && i == 0)
                        {
                            // Only the header line gives columns names; if later lines have more
                            // fields than the header, the extra columns are added unnamed below.
                            for (int j = 0; j < jumpOverMatch.Count
                                && theDatatable.Columns.Count < jumpOverMatch.Count; j++)
                            {
                                //NOTE: Kommentar- und Datenzeichen am Ende der Spaltennamen werden entfernt
                                theDatatable.Columns.Add(jumpOverMatch[j].Value.Trim(new char[] { '"', '\'', _delimer }));
                            }
                        }
                        else
                        {
                            for (int j = 0; j < jumpOverMatch.Count
                                && theDatatable.Columns.Count < jumpOverMatch.Count; j++)
                            {
                                // An empty name makes the DataTable assign a default column name.
                                theDatatable.Columns.Add("");
                            }

                            if (jumpOverMatch.Count > 1)
                            {
                                ArrayList felder = new ArrayList();
                                foreach (Match inField in jumpOverMatch)
                                {
                                    felder.Add(inField.Value.Trim(new char[] { '"', '\'', _delimer }));
                                }

                                theDatatable.Rows.Add(felder.ToArray());
                            }
                            else if (jumpOverMatch.Count == 1)
                            {
                                // A line with exactly one match counts as unformatted and is
                                // stored, trimmed as above, in the first column. A line with no
                                // match, such as an empty one, adds no row.
                                unformattedDataCounter++;
                                if (jumpOverMatch.Count > 0)
                                    theDatatable.Rows.Add(new object[] { jumpOverMatch[0].Value.Trim(new char[] { '"', '\'', _delimer }) });
                                else
                                    theDatatable.Rows.Add(new object[] { pFileData[i] });
                            }
                        }
                    }
                    else
                    {
                        theDatatable.Rows.Add(new object[] { pFileData[i] });
                    }
                }
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Critical, e);
                new GarbeRa.GarbeRaHandler().Handle(ex);
            }

            return theDatatable;
        }

        public DataTable Data
        {
            get
            {
                String[] fileContent = FileContent;
                if (fileContent != null)
                {
                    // The header line is subtracted here and added back in the loop bound, so
                    // every line of the file is read.
                    return ReadAnfangBis(fileContent.Length - (_hasHeader ? 1 : 0), FileContent);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Ändert den Delimiter, der zur Abgrenzung der Felder verwendet wird.
        /// </summary>
        /// <param name="theDelimiter">
        /// Der char, der als Delimiter verwendet werden soll.
        /// </param>
        public void setDelimiter(char theDelimiter)
        {
            _delimer = theDelimiter;
        }
    }
}
