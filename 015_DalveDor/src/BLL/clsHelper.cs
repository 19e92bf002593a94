/*
 * Turns order, supplier and position data into small DataTables shaped for a printed order, with
 * multi-line text already assembled into single string cells. Firma and Bestellkopf read only the
 * first row of their input and return a one-row table, and Posistionen builds one row per
 * position. The two Bestellsummen variants turn a one-row totals table plus order settings into
 * labelled total lines. Global.Konfiguration supplies the own company line and the label texts,
 * and Global.BenutzerTelefonnummer feeds the header. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Data;

namespace DalveDor.BLL
{
    public class clsHelper
    {
        /// <summary>
        /// Builds the supplier address block. A null table yields an empty table with the two
        /// columns; a non-null table must have at least one row, and only Rows[0] is read.
        /// </summary>
        public DataTable Firma(System.Data.DataTable actFirma)
        {
            DataTable dtFirma = new DataTable("Firma");

            dtFirma.Columns.Add("Firma", typeof(string));
            dtFirma.Columns.Add("Kreditorennummer", typeof(string));

            if (actFirma != null)
            {
                DataRow drNew = dtFirma.NewRow();
                DataRow dr = actFirma.Rows[0];

                // Lines are joined with CRLF; the optional Niederlassung and Ansprechpartner lines
                // are skipped when blank or whitespace, so no empty lines appear before the
                // street.
                string strSegment = dr["Name"].ToString();

                if (dr["Niederlassung"] != null && !dr["Niederlassung"].ToString().Trim().Equals(""))
                {
                    strSegment = strSegment + "\r\n" + dr["Niederlassung"].ToString();
                }

                if (dr["Ansprechpartner"] != null && !dr["Ansprechpartner"].ToString().Trim().Equals(""))
                {
                    strSegment = strSegment + "\r\n" + dr["Ansprechpartner"].ToString();
                }

                strSegment = strSegment + "\r\n" + dr["Strasse"].ToString();
                // A blank line separates the street from postcode and city, and Trim drops the
                // joining space when either part is empty. Example: Name N, empty Niederlassung
                // and Ansprechpartner, Strasse S, PLZ 12345, Ort O gives N, S, an empty line, then
                // 12345 O.
                strSegment = strSegment + "\r\n\r\n" + (dr["PLZ"].ToString() + " " + dr["Ort"].ToString()).Trim();

                drNew["Firma"] = strSegment;
                // Copied unformatted, so a DBNull value stays DBNull in the string column.
                drNew["Kreditorennummer"] = dr["Kreditorennummer"];

                dtFirma.Rows.Add(drNew);
            }

            return dtFirma;
        }

        /// <summary>
        /// Builds the single order-header row. The row is always added, so a null actBestellung
        /// still yields one row that holds only Firma, with null in the other columns.
        /// </summary>
        public DataTable Bestellkopf(System.Data.DataTable actBestellung)
        {
            DataTable dtBestellkopf = new DataTable("Bestellkopf");

            dtBestellkopf.Columns.Add("Firma", typeof(string));
            dtBestellkopf.Columns.Add("KopfLinks", typeof(string));
            dtBestellkopf.Columns.Add("KopfRechts", typeof(string));
            dtBestellkopf.Columns.Add("Zahlungsbedingung", typeof(string));

            dtBestellkopf.Columns.Add("BestellungsID", typeof(string));

            dtBestellkopf.Columns.Add("Kostenstelle", typeof(string));
            dtBestellkopf.Columns.Add("KostenstellenNummer", typeof(string));
            dtBestellkopf.Columns.Add("Sachkonto", typeof(string));

            DataRow drNew = dtBestellkopf.NewRow();

            // The own company line comes from configuration, with its parts joined by
            // space-asterisk-space and skipped when their text is empty; e.g. Firma F, empty
            // Abteilung, Strasse S, PLZ 12345, Ort O gives F * S * 12345 O.
            string strFirma = Global.Konfiguration.Firma;

            if (!Global.Konfiguration.Abteilung.ToString().Equals(""))
            {
                strFirma = strFirma + " * " + Global.Konfiguration.Abteilung.ToString();
            }

            if (!Global.Konfiguration.Strasse.ToString().Equals(""))
            {
                strFirma = strFirma + " * " + Global.Konfiguration.Strasse.ToString();
            }

            // Postcode and city share one segment, which is added when either is present; Trim
            // removes the space if only one of them is set.
            if (!Global.Konfiguration.PLZ.ToString().Equals("") || !Global.Konfiguration.Ort.ToString().Equals(""))
            {
                strFirma = strFirma + " * " + (Global.Konfiguration.PLZ.ToString() + " " + Global.Konfiguration.Ort.ToString()).Trim();
            }

            drNew["Firma"] = strFirma;

            if (actBestellung != null)
            {
                DataRow dr = actBestellung.Rows[0];

                // KopfLinks holds the labels and KopfRechts the matching values; each branch
                // appends the same number of CRLF-terminated lines to both, so the two columns
                // stay aligned line by line when they are printed side by side.
                string KopfLinks = "";
                string KopfRechts = "";

                #region Linker Kopf

                // Dates are converted from their text form using the current culture and printed
                // as short dates; a non-empty value that does not parse throws FormatException.
                if (dr["Belegdatum"] != null && !dr["Belegdatum"].ToString().Trim().Equals(""))
                {
                    KopfLinks = KopfLinks + "Belegdatum\r\n";
                    KopfRechts = KopfRechts + Convert.ToDateTime(dr["Belegdatum"].ToString()).ToShortDateString() + "\r\n";
                }

                if (dr["Datum"] != null && !dr["Datum"].ToString().Trim().Equals(""))
                {
                    KopfLinks = KopfLinks + "Bestelldatum\r\n";
                    KopfRechts = KopfRechts + Convert.ToDateTime(dr["Datum"].ToString()).ToShortDateString() + "\r\n";
                }

                if (dr["AngebotVom"] != null && !dr["AngebotVom"].ToString().Trim().Equals(""))
                {
                    // Prüfung auf Angebot vorhanden
                    if (dr["AngebotsNummer"].ToString().Length > 10) //wenn das Angebot länger als 10 zeichen ist, dann auf zwei Linien schreiben
                    {
                        // Offer numbers longer than 10 characters get their own line, with the
                        // offer date on a second line. A 12-character number therefore uses two
                        // label lines and two value lines, while a 5-character number is printed
                        // as number / date on a single line.
                        KopfLinks = KopfLinks + "Ihr Angebot\r\n";
                        KopfLinks = KopfLinks + "Angebotsdatum\r\n";
                        KopfRechts = KopfRechts + dr["AngebotsNummer"].ToString() + "\r\n";
                        KopfRechts = KopfRechts + Convert.ToDateTime(dr["AngebotVom"].ToString()).ToShortDateString() + "\r\n";

                    }
                    else //wenn das Angebot kürzer als 11 Zeichen ist, wird alles auf eine Zeile geschrieben
                    {
                        KopfLinks = KopfLinks + "Ihr Angebot / Datum\r\n";
                        KopfRechts = KopfRechts + dr["AngebotsNummer"].ToString() + " / " + Convert.ToDateTime(dr["AngebotVom"].ToString()).ToShortDateString() + "\r\n";

                    }
                }

                //Bestellstatus
                if (dr["Datum"] != null && !dr["Datum"].ToString().Trim().Equals(""))
                {
                    // The status line appears under the same condition as the Bestelldatum line,
                    // so an order without Datum shows no status even when Status is set.
                    KopfLinks = KopfLinks + "Bestellstatus\r\n";
                    KopfRechts = KopfRechts + dr["Status"].ToString() + "\r\n";
                }

                if (dr["Benutzer"] != null && !dr["Benutzer"].ToString().Trim().Equals(""))
                {
                    KopfLinks = KopfLinks + "Mein Name\r\n";
                    KopfRechts = KopfRechts + dr["Benutzer"].ToString() + "\r\n";
                }


                if (dr["Aktenzeichen"] != null && !dr["Aktenzeichen"].ToString().Trim().Equals(""))
                {
                    KopfLinks = KopfLinks + "Mein Zeichen\r\n";
                    KopfRechts = KopfRechts + dr["Aktenzeichen"].ToString() + "\r\n";
                }

                // The phone number comes from Global, not from the order row, and is shown
                // whenever its text is non-empty.
                if (!Global.BenutzerTelefonnummer.ToString().Equals(""))
                {
                    KopfLinks = KopfLinks + "Meine Telefonnr.\r\n";
                    KopfRechts = KopfRechts + Global.BenutzerTelefonnummer.ToString() + "\r\n";
                }

                #endregion

                drNew["KopfLinks"] = KopfLinks;
                drNew["KopfRechts"] = KopfRechts;
                drNew["Zahlungsbedingung"] = dr["Zahlungsbedingung"];
                drNew["Kostenstelle"] = dr["Kostenstelle"];
                drNew["KostenstellenNummer"] = dr["KostenstellenNummer"];

                // The order number is the fixed prefix 372 followed by ID left-padded with zeros
                // to seven digits; e.g. ID 45 gives 3720000045. PadLeft does not truncate, so
                // longer IDs simply make a longer number.
                drNew["BestellungsID"] = "372" + dr["ID"].ToString().PadLeft(7, '0');
                drNew["Sachkonto"] = dr["Sachkonto"];
            }

            dtBestellkopf.Rows.Add(drNew);

            return dtBestellkopf;
        }

        /// <summary>
        /// Builds the totals block as six rows, always in the fixed order Summe, normal VAT,
        /// reduced VAT, Gesamtsumme, Rabatt, Gesamtsumme mit Rabatt, regardless of the values.
        /// dtSummen must have a first row whose named columns hold decimals, since each value is
        /// cast directly.
        /// </summary>
        public DataTable BestellsummenOrig(clsBestellung actBestellung, System.Data.DataTable dtSummen)
        {
            DataTable dtBestellsummen = new DataTable("Bestellsummen");

            dtBestellsummen.Columns.Add("Text", typeof(string));
            // Summe is a decimal column: the F2 strings assigned below round each amount to two
            // places and are converted back to decimal when stored.
            dtBestellsummen.Columns.Add("Summe", typeof(decimal));
            dtBestellsummen.Columns.Add("TextFett", typeof(string));
            dtBestellsummen.Columns.Add("PreisFett", typeof(string));

            DataRow drNew;

            //Summe
            drNew = dtBestellsummen.NewRow();
            drNew["Text"] = Global.Konfiguration.TextSumme;
            drNew["Summe"] = ((decimal)dtSummen.Rows[0]["Summe"]).ToString("F2");
            // TextFett and PreisFett are string flags, 1 or 0, that mark a bold label and a bold
            // amount; only the final total is bold in both, and Gesamtsumme is bold in its amount
            // only.
            drNew["TextFett"] = "0";
            drNew["PreisFett"] = "0";
            dtBestellsummen.Rows.Add(drNew);

            //MwSt normal
            drNew = dtBestellsummen.NewRow();
            // The %MWST% placeholder in the configured label is replaced by the order's rate; e.g.
            // with rate 19 the label shows 19 where %MWST% stood.
            drNew["Text"] = Global.Konfiguration.TextMwStNormal.Replace("%MWST%", actBestellung._MwStNormal.ToString());
            drNew["Summe"] = ((decimal)dtSummen.Rows[0]["MwStNormal"]).ToString("F2");
            drNew["TextFett"] = "0";
            drNew["PreisFett"] = "0";
            dtBestellsummen.Rows.Add(drNew);

            //MwSt reduziert
            drNew = dtBestellsummen.NewRow();
            drNew["Text"] = Global.Konfiguration.TextMwStRedu.Replace("%MWST%", actBestellung._MwStReduziert.ToString());
            drNew["Summe"] = ((decimal)dtSummen.Rows[0]["MwStRedu"]).ToString("F2");
            drNew["TextFett"] = "0";
            drNew["PreisFett"] = "0";
            dtBestellsummen.Rows.Add(drNew);

            //Gesamtsumme
            drNew = dtBestellsummen.NewRow();
            drNew["Text"] = Global.Konfiguration.TextGesamtSumme;
            drNew["Summe"] = ((decimal)dtSummen.Rows[0]["GesamtSumme"]).ToString("F2");
            drNew["TextFett"] = "0";
            drNew["PreisFett"] = "1";
            dtBestellsummen.Rows.Add(drNew);

            //Rabatt
            drNew = dtBestellsummen.NewRow();
            // Comparing the lowercased text with true accepts both a boolean true and the string
            // true; anything else, including DBNull, selects the euro label.
            if (actBestellung._RabattProzent.ToString().ToLower().Equals("true"))
                drNew["Text"] = Global.Konfiguration.TextRabattProzent;
            else
                drNew["Text"] = Global.Konfiguration.TextRabattEuro;
            // Assigned without F2 formatting, so the discount keeps its stored precision.
            drNew["Summe"] = dtSummen.Rows[0]["Rabatt"];
            drNew["TextFett"] = "0";
            drNew["PreisFett"] = "0";
            dtBestellsummen.Rows.Add(drNew);


            //Gesamtsumme mit Rabatt
            drNew = dtBestellsummen.NewRow();
            drNew["Text"] = Global.Konfiguration.TextGesamtSummeMitRabatt;
            drNew["Summe"] = ((decimal)dtSummen.Rows[0]["GesamtSummeMitRabatt"]).ToString("F2");
            drNew["TextFett"] = "1";
            drNew["PreisFett"] = "1";
            dtBestellsummen.Rows.Add(drNew);

            return dtBestellsummen;

        }


        /// <summary>
        /// Soll die Berechnung "schöner" machen. Das MWSt-Ergebnis wird nur angezeigt, wenn es größer Null ist.
        /// Das Rabatt-Ergebnis wird nur angezeigt, wenn ein Ergebnis > 0 ist.
        /// </summary>
        /// <param name="actBestellung"></param>
        /// <param name="dtSummen"></param>
        /// <returns></returns>
        public DataTable Bestellsummen(clsBestellung actBestellung, System.Data.DataTable dtSummen)
        {
            // With a positive Rabatt the row order is Summe, Rabatt, Gesamtsumme, then each VAT
            // line above zero, then the total with discount. Without a discount, the Rabatt and
            // Gesamtsumme rows are dropped and the VAT lines follow Summe directly. Example:
            // Rabatt 0, MwStNormal 19.00 and MwStRedu 0 give three rows: Summe, normal VAT and
            // Gesamtsumme mit Rabatt. The result has between 2 and 6 rows.
            DataTable dtBestellsummen = new DataTable("Bestellsummen");

            dtBestellsummen.Columns.Add("Text", typeof(string));
            dtBestellsummen.Columns.Add("Summe", typeof(decimal));
            dtBestellsummen.Columns.Add("TextFett", typeof(string));
            dtBestellsummen.Columns.Add("PreisFett", typeof(string));

            DataRow drNew;
            
            
            //Summe
            drNew = dtBestellsummen.NewRow();
            drNew["Text"] = Global.Konfiguration.TextSumme;
            drNew["Summe"] = ((decimal)dtSummen.Rows[0]["Summe"]).ToString("F2");
            drNew["TextFett"] = "0";
            drNew["PreisFett"] = "0";
            dtBestellsummen.Rows.Add(drNew);
            
            // The null test passes for DBNull, so Rabatt must hold a decimal for the cast to
            // succeed; a zero or negative discount takes the else branch.
            if (dtSummen.Rows[0]["Rabatt"] != null && (decimal)dtSummen.Rows[0]["Rabatt"] > 0)
            {
                //Rabatt
                drNew = dtBestellsummen.NewRow();
                if (actBestellung._RabattProzent.ToString().ToLower().Equals("true"))
                    drNew["Text"] = Global.Konfiguration.TextRabattProzent;
                else
                    drNew["Text"] = Global.Konfiguration.TextRabattEuro;
                drNew["Summe"] = dtSummen.Rows[0]["Rabatt"];
                drNew["TextFett"] = "0";
                drNew["PreisFett"] = "0";
                dtBestellsummen.Rows.Add(drNew);


                //Gesamtsumme
                drNew = dtBestellsummen.NewRow();
                drNew["Text"] = Global.Konfiguration.TextGesamtSumme;
                drNew["Summe"] = ((decimal)dtSummen.Rows[0]["GesamtSumme"]).ToString("F2");
                drNew["TextFett"] = "0";
                drNew["PreisFett"] = "1";
                dtBestellsummen.Rows.Add(drNew);

                //MwSt normal
                if ((decimal)dtSummen.Rows[0]["MwStNormal"] > 0)
                {
                    drNew = dtBestellsummen.NewRow();
                    drNew["Text"] = Global.Konfiguration.TextMwStNormal.Replace("%MWST%", actBestellung._MwStNormal.ToString());
                    drNew["Summe"] = ((decimal)dtSummen.Rows[0]["MwStNormal"]).ToString("F2");
                    drNew["TextFett"] = "0";
                    drNew["PreisFett"] = "0";
                    dtBestellsummen.Rows.Add(drNew);
                }

                //MwSt reduziert
                if ((decimal)dtSummen.Rows[0]["MwStRedu"] > 0)
                {
                    drNew = dtBestellsummen.NewRow();
                    drNew["Text"] = Global.Konfiguration.TextMwStRedu.Replace("%MWST%", actBestellung._MwStReduziert.ToString());
                    drNew["Summe"] = ((decimal)dtSummen.Rows[0]["MwStRedu"]).ToString("F2");
                    drNew["TextFett"] = "0";
                    drNew["PreisFett"] = "0";
                    dtBestellsummen.Rows.Add(drNew);
                }

                //Gesamtsumme mit Rabatt
                drNew = dtBestellsummen.NewRow();
                drNew["Text"] = Global.Konfiguration.TextGesamtSummeMitRabatt;
                drNew["Summe"] = ((decimal)dtSummen.Rows[0]["GesamtSummeMitRabatt"]).ToString("F2");
                drNew["TextFett"] = "1";
                drNew["PreisFett"] = "1";
                dtBestellsummen.Rows.Add(drNew);
            }
            else
            {
                //MwSt normal
                if ((decimal)dtSummen.Rows[0]["MwStNormal"] > 0)
                {
                    drNew = dtBestellsummen.NewRow();
                    drNew["Text"] = Global.Konfiguration.TextMwStNormal.Replace("%MWST%", actBestellung._MwStNormal.ToString());
                    drNew["Summe"] = ((decimal)dtSummen.Rows[0]["MwStNormal"]).ToString("F2");
                    drNew["TextFett"] = "0";
                    drNew["PreisFett"] = "0";
                    dtBestellsummen.Rows.Add(drNew);
                }

                //MwSt reduziert
                if ((decimal)dtSummen.Rows[0]["MwStRedu"] > 0)
                {
                    drNew = dtBestellsummen.NewRow();
                    drNew["Text"] = Global.Konfiguration.TextMwStRedu.Replace("%MWST%", actBestellung._MwStReduziert.ToString());
                    drNew["Summe"] = ((decimal)dtSummen.Rows[0]["MwStRedu"]).ToString("F2");
                    drNew["TextFett"] = "0";
                    drNew["PreisFett"] = "0";
                    dtBestellsummen.Rows.Add(drNew);
                }

                //Gesamtsumme mit Rabatt
                drNew = dtBestellsummen.NewRow();
                // The closing total appears in both branches and is the only row bold in both
                // label and amount.
                drNew["Text"] =  Global.Konfiguration.TextGesamtSummeMitRabatt;
                drNew["Summe"] =((decimal)dtSummen.Rows[0]["GesamtSummeMitRabatt"]).ToString("F2");
                drNew["TextFett"] = "1";
                drNew["PreisFett"] = "1";
                dtBestellsummen.Rows.Add(drNew);
            }

            
            return dtBestellsummen;

        }

        /// <summary>
        /// Builds one output row per input row, in input order; a null table gives an empty table
        /// with the columns set up. Pos is a running counter and is not taken from the data.
        /// </summary>
        public DataTable Posistionen(System.Data.DataTable actPositionen)
        {
            DataTable dtPositionen = new DataTable("Positionen");

            dtPositionen.Columns.Add("Pos", typeof(string));
            dtPositionen.Columns.Add("Bezeichnung", typeof(string));
            dtPositionen.Columns.Add("KT", typeof(string));
            dtPositionen.Columns.Add("Menge", typeof(string));
            dtPositionen.Columns.Add("Mengeneinheit", typeof(string));
            dtPositionen.Columns.Add("Preis_Menge", typeof(decimal));
            dtPositionen.Columns.Add("Gesamtpreis", typeof(decimal));
            dtPositionen.Columns.Add("OhneRechnung", typeof(string));

            if (actPositionen != null)
            {
                int iPos = 1;

                foreach (DataRow drPosition in actPositionen.Rows)
                {
                    DataRow drNew = dtPositionen.NewRow();

                    // Zero-padded to three digits, e.g. 7 becomes 007; from 1000 on the number
                    // simply grows wider.
                    drNew["Pos"] = iPos.ToString().PadLeft(3, '0');
                    drNew["KT"] = drPosition["Kontierungstyp"];
                    drNew["Menge"] = drPosition["Anzahl"];
                    drNew["Mengeneinheit"] = drPosition["Mengeneinheit"];
                    drNew["Preis_Menge"] = drPosition["Preis"];

                    // Line total = Preis divided by PreisProEinheit, times Anzahl, rounded to two
                    // places; e.g. Preis 12.50 per 10 units with Anzahl 4 gives 12.50 / 10 * 4 =
                    // 5.00.
                    try
                    {
                        // Preis zu PreisProMenge rechnen

                        decimal tmpPreis = Convert.ToDecimal(drPosition["Preis"]);
                        decimal tmpPreisProEinheit = Convert.ToDecimal(drPosition["PreisProEinheit"]);
                        int tmpMenge = Convert.ToInt32(drPosition["Anzahl"]);

                        drNew["Gesamtpreis"] = ((tmpPreis / tmpPreisProEinheit) * tmpMenge).ToString("F2");
                    }
                    catch (Exception)
                    {
                        // If any value fails to convert, or PreisProEinheit is zero, the line
                        // total falls back to the raw Preis, so the row is still produced.
                        drNew["Gesamtpreis"] = drPosition["Preis"];
                    }

                    // The description cell is built as blocks separated by blank lines, starting
                    // with an optional notice when the position is flagged OhneRechnung.
                    string strPosZeile = "";

                    // Flags are tested by comparing their lowercased text with true, which matches
                    // a boolean true; DBNull and false both give 0.
                    if (drPosition["OhneRechnung"] != null && drPosition["OhneRechnung"].ToString().ToLower().Equals("true"))
                    {
                        strPosZeile = strPosZeile + "*** Diese Position ist ohne Rechnung ***\r\n\r\n";
                        drNew["OhneRechnung"] = "1";
                    }
                    else
                        drNew["OhneRechnung"] = "0";

                    strPosZeile = strPosZeile + drPosition["Bezeichnung"].ToString() + "\r\n\r\n";

                    if (drPosition["Kurztext"] != null && !drPosition["Kurztext"].ToString().Trim().Equals(""))
                    {
                        strPosZeile = strPosZeile + drPosition["Kurztext"].ToString() + "\r\n\r\n";
                    }


                    if (drPosition["Katalognummer"] != null && !drPosition["Katalognummer"].ToString().Trim().Equals(""))
                    {
                        strPosZeile = strPosZeile + "Katalognummer: " + drPosition["Katalognummer"].ToString() + "\r\n\r\n";
                    }

                    strPosZeile = strPosZeile + "Warengruppe: " + drPosition["Warengruppe"].ToString() + "\r\nMaterialtyp: "
                        + drPosition["Materialtyp"].ToString() + "\r\n\r\n";

                    // The price-per-quantity line is added unless the text of PreisProEinheit is
                    // exactly 1.
                    if (drPosition["PreisProEinheit"] != null && !drPosition["PreisProEinheit"].ToString().Trim().Equals("1"))
                    {
                        strPosZeile = strPosZeile + "Preis / Menge: " + drPosition["Preis"].ToString() + " pro "
                            + drPosition["PreisProEinheit"].ToString() + " " + drPosition["Mengeneinheit"].ToString() + "\r\n\r\n";
                    }

                    // A position for a different cost centre gets a notice plus the position's own
                    // Kostenstelle.
                    if (drPosition["KostenstelleAbweichend"] != null && drPosition["KostenstelleAbweichend"].ToString().ToLower().Equals("true"))
                    {
                        strPosZeile += "Diese Position ist für eine abweichende Kostenstelle bestellt \r\n";
                        strPosZeile = strPosZeile + "Kostenstelle: " + drPosition["Kostenstelle"].ToString() + "\r\n\r\n";
                    }

                    // Without a delivery date the text reads sofort rather than leaving the line
                    // out.
                    if (drPosition["Liefertermin"] != null && !drPosition["Liefertermin"].ToString().Trim().Equals(""))
                    {
                        strPosZeile = strPosZeile + "Liefertermin: " + drPosition["Liefertermin"].ToString() + "\r\n\r\n";
                    }
                    else
                        strPosZeile += "Liefertermin: sofort\r\n\r\n";


                    // These three lines end with a single CRLF and so form one block; the
                    // IstAnlage notice is appended last, with no trailing line break.
                    if (drPosition["PSPElement"] != null && !drPosition["PSPElement"].ToString().Trim().Equals(""))
                    { strPosZeile = strPosZeile + "PSPElement: " + drPosition["PSPElement"].ToString() + "\r\n"; }

                    if (drPosition["COAuftrag"] != null && !drPosition["COAuftrag"].ToString().Trim().Equals(""))
                    { strPosZeile = strPosZeile + "COAuftrag: " + drPosition["COAuftrag"].ToString() + "\r\n"; }

                    if (drPosition["Wareneingansstandort"] != null && !drPosition["Wareneingansstandort"].ToString().Trim().Equals(""))
                    { strPosZeile = strPosZeile + "Wareneingansstandort: " + drPosition["Wareneingansstandort"].ToString() + "\r\n"; }

                    if (drPosition["IstAnlage"] != null && drPosition["IstAnlage"].ToString().ToLower().Equals("true")) 
                    { strPosZeile += "Diese Position ist eine Anlage"; }

                    drNew["Bezeichnung"] = strPosZeile;

                    dtPositionen.Rows.Add(drNew);

                    iPos++;
                }
            }

            return dtPositionen;
        }
    }
}
