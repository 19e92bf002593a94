/*
 * Builds fire-inspection numbers through a BrandschauDB bound to the global data access layer. For
 * a new inspection, it reads every number already stored for the date's year, takes the highest
 * running part and adds one. For a follow-up, it takes the inspection's last stored follow-up
 * number and advances its trailing letter suffix. Both methods use the database instance the
 * constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace ZenraVo.Forms.Objekt.Controls
{
    class Brandschaunummer_Generator
    {
        BLL.BrandschauDB BrandschauDB;
        int ObjektID;

        public Brandschaunummer_Generator(int pObjektID)
        {
            ObjektID = pObjektID;
            BrandschauDB = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
        }

        /// <summary>
        /// Keeps the highest running part and joins one more than it with the year part stored
        /// alongside that highest entry, e.g. rows "3/2023" and "7/2023" yield "8/2023".
        /// </summary>
        public String generate_Nummer_NewBrandschau(DateTime Datum)
        {
            String LfdNr = null;

            // Gibt die Brandschaunummern eines Jahres zurück...
            string PJahr = Datum.Year.ToString();

            DataTable Nummern = BrandschauDB.get_Brandschaunummern_In_Jahr(Datum);
            
            // With no stored numbers for the year the count restarts at 1, using the year of
            // Datum.
            if (Nummern.Rows.Count > 0)
            {
                Dictionary<int, String> NummernListe = new Dictionary<int, string>();
                int iJahresMaxNr = 0;

                foreach (DataRow Row in Nummern.Rows)
                {
                    string Nummer = Row["Brandschaunummer"].ToString();
                    // Each stored number must contain a '/' or indexing [1] throws; entries whose
                    // running part is empty are skipped.
                    string LaufendeNumemr = Nummer.Split(new char[] { '/' })[0];
                    string Jahr = Nummer.Split(new char[] { '/' })[1];

                    if(LaufendeNumemr.Length>0)
                    {
                        int iLaufendeNumemr = Convert.ToInt32(LaufendeNumemr);
                        if(iJahresMaxNr<iLaufendeNumemr)
                            iJahresMaxNr = iLaufendeNumemr;
                        
                        // Keyed by running number, so two rows with the same running number make
                        // Add throw.
                        NummernListe.Add(iLaufendeNumemr, Jahr);
                    }
                }
                LfdNr = (iJahresMaxNr + 1).ToString() + "/" + NummernListe[iJahresMaxNr];
            }
            else
            {
                LfdNr = "1/" + PJahr;
            }

            // gib Nummer zurück
            return LfdNr;
        }

        /// <summary>
        /// A null or empty last number throws with a localized message.
        /// </summary>
        public String generate_Nummer_Nachschau(int BrandschauID)
        {
            // erhalte aktuelle Wiedervorlagennummer
            string letzte_Nr = BrandschauDB.getLast_wiedervorlagennummer(BrandschauID);

            // generiere neue
            if (letzte_Nr!=null && letzte_Nr.Length > 0)
            {
                string[] teile = letzte_Nr.Split(new char[] { '/' });
                // The suffix is whatever follows the first four characters after the '/', e.g.
                // "5/2023B" gives "B"; fewer than four characters there makes Substring throw.
                String suffix = teile[1].Substring(4);


                // erhalte suffix
                if (suffix.Length > 0)
                {
                    // einbuchstabig, abc
                    // mehrbuchstabig (zwei), abAB
                    String neu_suffix = "";
                    if (suffix.Length > 1)
                    {
                        char[] zeichen = suffix.ToCharArray();
                        bool gefunden = false;
                        // Walks back from the last character to index 1 and bumps the first one
                        // below 'Z', so the first character never changes, e.g. "AB" becomes "AC".
                        for (int index = zeichen.Length - 1; index > 0; index--)
                        {
                            if (zeichen[index] < 'Z')
                            {
                                gefunden = true;

                                zeichen[index]++;
                                // A bumped '9' becomes ':', which lies between '9' and 'A', so it
                                // jumps to 'A'.
                                if (zeichen[index] > '9' && zeichen[index] < 'A')
                                {
                                    zeichen[index] = 'A';
                                }
                                break;
                            }
                        }

                        // When every character after the first is 'Z', one 'A' is appended, e.g.
                        // "AZ" becomes "AZA".
                        if (!gefunden)
                        {
                            foreach (Char zchn in zeichen)
                                neu_suffix += zchn;
                            neu_suffix += "A";
                                
                        }
                        else
                        {
                            foreach (Char zchn in zeichen)
                                neu_suffix += zchn;
                        }
                    }
                    else
                    {
                        Char zeichen = suffix.ToCharArray()[0];
                        // A single letter below 'Z' moves up one, "B" to "C"; 'Z' rolls over to
                        // "AA".
                        if (zeichen < 'Z')
                        {
                            zeichen++;
                            neu_suffix = zeichen.ToString();
                        }
                        else
                        {
                            neu_suffix = "AA";
                        }
                    }


                    // String.Replace swaps every occurrence of the old suffix text in the whole
                    // number.
                    string res = letzte_Nr.Replace(suffix, neu_suffix);
                    return res;
                }
                else
                {
                    // The first follow-up just appends "A".
                    return letzte_Nr + "A";
                
                }
            }
            else
            {
                throw new Exception(GlobalData.ResourceManager.GetString("Autogen240", GlobalData.CultureInfo));
            }
        }
    }
}
