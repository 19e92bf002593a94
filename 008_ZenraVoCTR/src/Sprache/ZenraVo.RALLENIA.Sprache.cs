/*
 * Holds a line-based configuration file in memory as a list of strings, with bracketed section
 * headers, key=value entries and comments that start with # or ;. Callers can read, set, comment
 * out, delete and list entries, write the lines back, or export them as XML. Every lookup goes
 * through SearchCaptionLine and then SearchEntryLine, which scans only up to the next header, and
 * the edits change the list in place. Nothing reaches disk until Save runs with a file name set. A
 * second class keeps process-wide static language settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;


using System.IO;
using System.Windows.Forms;


using System.Text.RegularExpressions;
using System.Xml;
using ZenraVo.DAL;




namespace ZenraVo.CTR.Sprache
{
    #region Import alter .cfg Datei
    public class CfgFile
    {
        /// <summary>
        /// Whole file content, one string per line; indexes returned by the search methods point
        /// into this list, so inserting or removing a line shifts every later index.
        /// </summary>
        List<string> lines = new List<string>();
        string FileName = "";      //Dateiname
        /// <summary>
        /// Both characters are placed inside regex character classes; commentValue uses only the
        /// first one, '#'.
        /// </summary>
        string CommentCharacters = "#;"; //Zeichencode f√ºr Kommentar
        string regCommentStr = "";
        Regex regEntry = null;
        Regex regCaption = null;

        public CfgFile()
        {
            // Optional trailing comment: whitespace, one comment character, then the rest of the
            // line in the named group.
            regCommentStr = @"(\s*[" + CommentCharacters + @"](?<comment>.*))?";
            // An entry line has a key without '=' and a value without '=', '#' or ';'. A line such
            // as "a=b=c" does not match and is skipped by exportToXml.
            regEntry = new Regex(@"^[ \t]*(?<entry>([^=])+)=(?<value>([^=" + CommentCharacters + "])+)" + regCommentStr + @"$");
            // A header is one bracketed name with optional leading spaces or tabs and an optional
            // trailing comment.
            regCaption = new Regex(@"^[ \t]*(\[(?<caption>([^\]])+)\]){1}" + regCommentStr + @"$");
        }

        public CfgFile(string filename)
            : this()
        {
            if (!File.Exists(filename))
                throw new IOException("File " + filename + "  not found");
            FileName = filename;
            // Trailing whitespace is removed on read, so lines written back by Save lose it.
            using (StreamReader sr = new StreamReader(FileName, System.Text.Encoding.Default))
                while (!sr.EndOfStream)
                    lines.Add(sr.ReadLine().TrimEnd());
        }

        public CfgFile(List<string> iniLines)
            : this()
        {
            // The caller's list is stored by reference, not copied, so edits show up in that list.
            // FileName stays empty, so Save returns false until fileName is set.
            lines = iniLines;
        }

        public bool Save()
        {
            // A CfgFile built from a list has no file name, so this path reports failure instead
            // of throwing.
            if (FileName == "")
                return false;
            else
            {
                // Any write error is rethrown as an IOException naming the file; the original
                // IOException is kept as the inner exception.
                try
                {
                    using (StreamWriter sw = new StreamWriter(FileName, false, System.Text.Encoding.Default))
                        foreach (string l in lines)
                            sw.WriteLine(l);
                }
                catch (IOException ex)
                {
                    throw new IOException("Fehler beim Schreiben der Datei " + fileName, ex);
                }
                catch
                {
                    throw new IOException("Fehler beim Schreiben der Datei " + fileName);
                }
                return true;
            }
        }

        public string fileName
        {
            get
            {
                return FileName;
            }
            set
            {
                FileName = value;
            }
        }

        /// <summary>
        /// Holt den gesamten Pfad der aktuell ge√∂ffneten Datei
        /// </summary>
        /// <returns></returns>
        public string getDirectory()
        {
            return Path.GetDirectoryName(FileName);
        }

        // Method mit Caption String
        int SearchCaptionLine(string Caption, bool CaseSensitive)
        {
            if (!CaseSensitive)
                Caption = Caption.ToLower();
            for (int line = 0; line < lines.Count; line++)
            {
                string s = lines[line].Trim();
                if (s == "")
                    continue;
                if (!CaseSensitive)
                    s = s.ToLower();
                // The whole trimmed line must equal the bracketed name. With case ignored,
                // "[Farben]" matches caption "farben", but "[Farben] ;x" does not.
                if (s == "[" + Caption + "]")
                    return line;
            }
            return -1;
        }

        int SearchEntryLine(string Caption, string Entry, bool CaseSensitive)
        {
            // The section lookup ignores case in every call; only the entry comparison honours
            // CaseSensitive.
            Caption = Caption.ToLower();
            if (!CaseSensitive)
                Entry = Entry.ToLower();
            int line = SearchCaptionLine(Caption, false);
            if (line < 0)
                return -1;
            for (line = line + 1; line < lines.Count; line++)
            {
                string s = lines[line].Trim();
                if (s == "")
                    continue;
                if (!CaseSensitive)
                    s = s.ToLower();
                // Reaching the next header ends the section, so an entry is searched only within
                // its own section.
                if (s.StartsWith("["))
                    return -1;

                if (Regex.IsMatch(s, @"^[ \t]*[" + CommentCharacters + "]"))
                    continue;

                // This is a prefix test. Entry "rot" also matches a line "rotwert=5" if that line
                // comes first.
                if (s.StartsWith(Entry))
                    return line;
            }
            return -1;
        }

        public bool commentValue(string Caption, string Entry, bool CaseSensitive)
        {
            int entryLine = SearchEntryLine(Caption, Entry, CaseSensitive);
            if (entryLine < 0)
                return false;
            // Prepends '#', so the entry is skipped by later searches but setValue can still find
            // it as a commented key.
            lines[entryLine] = CommentCharacters[0] + lines[entryLine];
            return true;
        }

        public bool deleteValue(string Caption, string Entry, bool CaseSensitive)
        {
            int entryLine = SearchEntryLine(Caption, Entry, CaseSensitive);
            if (entryLine < 0)
                return false;
            lines.RemoveAt(entryLine);
            return true;
        }

        public string getValue(string Caption, string Entry, bool CaseSensitive)
        {
            int entryLine = SearchEntryLine(Caption, Entry, CaseSensitive);
            if (entryLine < 0)
                return "";
            // Text after the first '=' is returned trimmed; an inline comment after the value
            // stays part of the result.
            int idx = lines[entryLine].IndexOf("=");
            if (idx < 0)
                return "";
            return lines[entryLine].Substring(idx + 1).Trim();
        }

        public bool setValue(string Caption, string Entry, string Value, bool CaseSensitive)
        {
            // The caption, and the entry when case is ignored, are lowercased here, so any header
            // or line this method writes uses these lowercased forms.
            Caption = Caption.ToLower();
            if (!CaseSensitive)
                Entry = Entry.ToLower();
            int AusgeschalteteZeile = -1;
            //Suchen nach Caption
            int captionLine = SearchCaptionLine(Caption, false);

            // A missing section is appended at the end of the list together with its entry.
            if (captionLine < 0)
            {
                //Wenn Caption nicht vorhanden in Liste hinzuf√ºgen
                lines.Add("[" + Caption + "]");
                lines.Add(Entry + "=" + Value);
                return true;
            }
            //Wenn Caption vorhanden vorhanden search Entry und √ºbernehme Value
            //Auch nach explizit nach dem Schl√ºssel suchen, der als Kommentar vorhanden ist
            int entryLine = SearchEntryLine(Caption, Entry, CaseSensitive);

            // Scans the section's lines one by one, applying the cases below in order, until a
            // header or the end of the list.
            for (int line = captionLine + 1; line < lines.Count; line++)
            {
                string s = lines[line].Trim();
                if (!CaseSensitive)
                    s = s.ToLower();
                if (s == "")
                    continue;
                if (s.StartsWith("["))
                {
                    // When the next header is reached without a match, the new entry goes directly
                    // before that header, after any blank lines, even if a commented-out key was
                    // seen.
                    lines.Insert(line, Entry + "=" + Value);
                    return true;
                }
                if (entryLine < 0)
                {
                    // Only when no active entry exists are commented lines examined for the same
                    // key, so that it can be reactivated.
                    if (Regex.IsMatch(s, @"^[ \t]*[" + CommentCharacters + "]"))
                    {
                        string kommZeile = s.Substring(1).Trim();
                        if (kommZeile.StartsWith(Entry))
                        {
                            int idx = kommZeile.IndexOf("=");
                            if (idx > 0)
                                if (Value == kommZeile.Substring(idx + 1).Trim())
                                {
                                    // Example: "#rot=1" with setValue(..., "rot", "1", false)
                                    // becomes "rot=1". The stored text is the trimmed line,
                                    // lowercased when case is ignored.
                                    lines[line] = kommZeile;
                                    return true;
                                }
                            // A commented key with a different value is remembered, so the new
                            // entry can be placed after it.
                            AusgeschalteteZeile = line;
                        }
                        continue;
                    }
                }
                if (s.StartsWith(Entry))
                {
                    // The line is rebuilt from the normalized entry and value, so spacing and any
                    // inline comment are lost.
                    lines[line] = Entry + "=" + Value;
                    return true;
                }
            }
            if (AusgeschalteteZeile > 0)
                lines.Insert(AusgeschalteteZeile + 1, Entry + "=" + Value);
            else
                lines.Insert(captionLine + 1, Entry + "=" + Value);
            return true;
        }

        /// <summary>
        /// Gibt alle Eintr‰ge eines Abschnitts der INI-Datei als SortedList zur¸ck.
        /// </summary>
        /// <returns></returns>
        public SortedList<string, string> getCaption(string Caption)
        {
            // Keys are returned sorted by the SortedList comparer, not in file order, and keep
            // their original case.
            SortedList<string, string> keys = new SortedList<string, string>();
            bool captionFound = false;
            for (int line = 0; line < lines.Count; line++)
            {
                string s = lines[line].Trim();
                if (s == "")
                    continue;

                if (!captionFound)
                {
                    // The header is matched case-insensitively by comparing uppercase forms of the
                    // whole trimmed line.
                    if (s.ToUpper() != ("[" + Caption.ToUpper() + "]"))
                        continue;
                    captionFound = true;
                    continue;
                }
                else
                {
                    if (s.StartsWith("["))
                        break;
                    if (Regex.IsMatch(s, @"^[ \t]*[" + CommentCharacters + "]"))
                        continue;
                    int idx = s.IndexOf("=");
                    if (idx < 0)
                    {
                        // A line without '=' becomes a key with an empty value.
                        if (!keys.ContainsKey(s))
                        {
                            keys.Add(s, "");
                        }
                        else
                        {
                            // For a duplicate key the first occurrence is kept and later ones are
                            // only reported on the console.
                            Console.WriteLine("Doppelter Schluessel: " + s);
                        }
                    }
                    else
                    {
                        if (!keys.ContainsKey(s.Substring(0, idx).Trim()))
                        {
                            keys.Add(s.Substring(0, idx).Trim(), s.Substring(idx + 1).Trim());
                        }
                        else
                        {
                            Console.WriteLine("Doppelter Schluessel: " + s.Substring(0, idx).Trim());
                        }
                    }
                }
            }
            return keys;
        }

        public List<string> getAllCaptions()
        {
            List<string> keys = new List<string>();
            for (int i = 0; i < lines.Count; i++)
            {
                // Headers are found with regCaption, so indented headers and headers with trailing
                // comments are listed, duplicates included, in file order.
                Match m = regCaption.Match(lines[i]);
                if (m.Success)
                    keys.Add(m.Groups["caption"].Value.Trim());
            }
            return keys;
        }

        /// <summary>
        /// Exportieren der gesamten INI-Datei in eine XML-Datei
        /// </summary>
        public XmlDocument exportToXml()
        {
            XmlDocument document = new XmlDocument();

            // The root element is named after the file name without extension; CreateElement
            // throws if that name, or any header or key below, is not a valid XML name.
            XmlElement root = document.CreateElement(Path.GetFileNameWithoutExtension(fileName));
            document.AppendChild(root);



            XmlElement actCaption = null;

            for (int i = 0; i < lines.Count; i++)
            {
                Match mi = regEntry.Match(lines[i]);
                Match mie = regCaption.Match(lines[i]);
                // A header starts a new child element of the root, and the entries that follow are
                // nested under it.
                if (mie.Success)
                {
                    actCaption = document.CreateElement(mie.Groups["caption"].Value.Trim());
                    root.AppendChild(actCaption);
                }
                else if (mi.Success)
                {
                    XmlElement actEntry = document.CreateElement(mi.Groups["entry"].Value.Trim());
                    // The value is stored as text, so '<' or '&' in it is escaped, not read as XML.
                    actEntry.InnerText = mi.Groups["value"].Value.Trim();
                    // Entries that come before any header are attached directly to the root.
                    if (actCaption == null)
                        root.AppendChild(actEntry);
                    else
                        actCaption.AppendChild(actEntry);
                }
            }

            return document;
        }

        #endregion
        }
}
namespace ZenraVo.CTR.Sprache
{
    /// <summary>
    /// globale Sprache F√ºr System
    /// </summary>
    public class clsGlobaleSprache
    {
        /// <summary>
        /// All settings are static, so every part of the program shares one current language state.
        /// </summary>
        public static String strSprache="Deutsch";
        public static String strSpracheStandard = "Deutsch";
        public static String strSpracheHistorie = "Deutsch";
        public static Hashtable htActLanguage = new Hashtable();
        public static Hashtable htActLanguageHitory = new Hashtable();
        public static SprachCollection Sprachen=new SprachCollection();
        public static Sprache AktuelleSprache=new Sprache();

        /// <summary>
        /// Stays null until assigned elsewhere; setting CultureCode does not update it.
        /// </summary>
        public static CultureInfo culture;
        public static DataAccessSQLClient DAL; 
        private static string strCultureCode = "de-DE";        
        
        /// <summary>
        /// Only stores the code, with no validation and no change to culture; the default is
        /// "de-DE".
        /// </summary>
        public static string CultureCode
        {
            get
            {
                return strCultureCode;
            }
            set
            {
                strCultureCode = value;
            }
        }


      
        /// <summary>
        /// Does nothing, because all the data this class holds is static.
        /// </summary>
        public clsGlobaleSprache()
        {

        }
        


    }
}
