/*
 * Holds the import settings for one run: the selected file path, the field delimiter and whether
 * the first line is a header. isValid checks that the path can be opened and shows any failure in
 * an error message box. The get methods derive companion paths from the same path by replacing
 * everything after its last dot, so a CSV file and its .xml progress file share one base name.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ZenleLix
{
    public sealed class ImportConfig
    {
        private String _File;
        private char _Delimiter;
        private Boolean _Head;

        internal ImportConfig(String pFile, char pDelimiter, Boolean pHead)
        {
            _File = pFile;
            _Delimiter = pDelimiter;
            _Head = pHead;
        }

        internal char Delimiter { get { return _Delimiter; } }
        internal Boolean Head { get { return _Head; } }

        /// <summary>
        /// Starts from File.Exists, then opens and closes the file. A missing file makes OpenRead
        /// throw FileNotFoundException, which is an IOException, so its message is shown; other
        /// failures, such as denied access, get the generic text.
        /// </summary>
        public Boolean isValid()
        {
            Boolean valid = true;
            valid = File.Exists(_File);
            try
            {
                File.OpenRead(_File).Dispose();
            }
            catch (IOException e)
            {
                FehlermeldungGenerieren(e.Message);

                valid = false;
            }
            catch
            {
                String errorMessage = "Die zu importierende Datei kann nicht geöffnet werden. Der Import kann nicht fortgesetzt werden.";
                FehlermeldungGenerieren(errorMessage);

                valid = false;
            }

            return valid;
        }

        private void FehlermeldungGenerieren(String errorMessage)
        {
            System.Windows.Forms.MessageBox.Show(errorMessage,
                "Import-Fehler",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        public String getProgressFile()
        {
            if (isProgessFile())
            {
                return _File;
            }
            else
            {
                // Keeps the dot and swaps the extension, so "C:\Import\daten.csv" becomes
                // "C:\Import\daten.xml".
                int idx = _File.LastIndexOf('.');
                return _File.Remove(idx + 1) + "xml";
            }
        }

        public String getMappingFile()
        {
            // Appended after the dot, so "daten.csv" and "daten.xml" both map to
            // "daten.mapping.xml".
            int idx = _File.LastIndexOf('.');
            return _File.Remove(idx + 1) + "mapping.xml";
        }

        public String getImportFile()
        {
            if (!isProgessFile())
            {
                return _File;
            }
            else
            {
                int idx = _File.LastIndexOf('.');
                return _File.Remove(idx + 1) + "csv";
            }
        }
        public Boolean isProgessFile()
        {
            return isProgessFile(_File);
        }

        private Boolean isProgessFile(String pFile)
        {
            return pFile.EndsWith(".xml");
        }
    }
}
