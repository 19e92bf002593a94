/*
 * Builds the data for fire inspection (Brandschau) documents and hands each to
 * GlobalData.createContent_Report under a name of the form
 * "Brandschauen.Brandschauen.<template>@<suffix>", where the suffix is a definition ID or the
 * given date and time strings. Two methods send only replacement values, taken from
 * GlobalData.getPreDefinedParams and topped up with date, time and the current user. Three methods
 * read the inspection row through BrandschauDB and fill a one-row header table plus a table of
 * failed steps. One method lists the definition's texts. The three table-building methods store
 * their DataSet in the ds field, and the two replacement-value methods pass that same field along,
 * so what those two send depends on which table-building method ran last.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Text;
using ZenraVo.BLL;
using ZenraVo.DAL;
using GarbeRa;

#endregion

namespace ZenraVo.Forms.Brandschau
{
    internal class Bericht_generator
    {
        private string Berichtsname;
        private Hashtable Berichtsparameter;
        /// <summary>
        /// Replaced by each of the three methods that read an inspection. The announcement and
        /// reminder methods read it unchanged, and it is null until one of the former has run.
        /// </summary>
        private DataSet ds;
        private DataAccessSQLClient Dal;

        public Bericht_generator()
        {
        }

        /// <summary>
        /// Lists each text of the definition as a numbered row in a table named Brandschauschritte,
        /// in the order Texte yields them. It then creates the statement report keyed by the
        /// definition ID, with no replacement values and the object passed through. A null
        /// definition produces nothing. Any exception is wrapped in a GarbeRa error carrying the
        /// report viewer's error text and passed to GarbeRaHandler instead of reaching the caller.
        /// </summary>
        public void generate_report_Stellungname(BLL.Objekt pObjekt, BLL.BrandschauDefinition BrandschauDefinition)
        {
            try
            {
                var dt = new DataTable();
                dt.Columns.Add("Nummer");
                dt.Columns.Add("Schritt");
                dt.TableName = "Brandschauschritte";

                // This local DataSet hides the field, so this method neither uses nor changes the
                // shared ds.
                var ds = new DataSet();


                if (BrandschauDefinition != null)
                {
                    var i = 1;
                    foreach (BrandschauText item in BrandschauDefinition.Texte)
                    {
                        // Post-increment, so the first text gets "1", the next "2", and so on.
                        string nummer = (i++) + "";

                        dt.Rows.Add(new object[] {nummer, item.Text});
                    }


                    ds.Tables.Add(dt);
                    Hashtable ht = null;
                    var vw = new Report.ReportViewer();
                    var htErsetzungen = new Hashtable();
                    GlobalData.createContent_Report(
                        "Brandschauen.Brandschauen.BrandschutztechnischeStellungnahme@" + BrandschauDefinition.ID, ht, ds,
                        pObjekt, true);
                }
            }
            catch (Exception ex)
            {
                var dex = new GarbeRa.GarbeRa(Report.ReportViewer.GetReportViewerErrText(),
                    GarbeRaLevel.error, ex);
                var ExceptionHandler = new GarbeRaHandler();
                ExceptionHandler.Handle(dex);
            }
        }

        /// <summary>
        /// Creates the announcement document from the object's predefined replacement values plus
        /// date, time and editor. Datum and Uhrzeit are used as given, without parsing, both as
        /// values and in the report name suffix, joined by one space.
        /// </summary>
        public void generate_report_Brandschau_Ankuendigung(string Datum, string Uhrzeit, BLL.Objekt pObjekt)
        {
            string nameDieserAblaufKarte = "Brandschauen.Brandschauen.Brandschau_Ankuendigung@" + Datum + " " + Uhrzeit;
            Hashtable htErsetzungInOdtTexten = GlobalData.getPreDefinedParams(nameDieserAblaufKarte,
                GlobalData.Datengruppe.Objekte, pObjekt.ID);


            // Each value is added only when its key is missing, so a predefined value for the same
            // key wins and Hashtable.Add cannot throw on a duplicate key.
            if (!htErsetzungInOdtTexten.ContainsKey("Brandschau_Datum"))
                htErsetzungInOdtTexten.Add("Brandschau_Datum", Datum);
            if (!htErsetzungInOdtTexten.ContainsKey("Brandschau_Uhrzeit"))
                htErsetzungInOdtTexten.Add("Brandschau_Uhrzeit", Uhrzeit);

            // The editor defaults to the current user's first and last name, separated by one
            // space.
            if (!htErsetzungInOdtTexten.ContainsKey("Bearbeitet_Von"))
                htErsetzungInOdtTexten.Add("Bearbeitet_Von",
                    GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname);

            // Passes the shared ds field, which holds whatever the last table-building method
            // stored, or null.
            GlobalData.createContent_Report("Brandschauen.Brandschauen.Brandschau_Ankuendigung@" + Datum + " " + Uhrzeit,
                htErsetzungInOdtTexten, ds, true);
        }

        /// <summary>
        /// Builds a header row for the inspection and a table of every step not marked true. It
        /// then creates the BVM order report keyed by the definition ID with no replacement values,
        /// storing its DataSet in the shared ds field.
        /// </summary>
        public void generate_report_Brandschau_AnordnungBVM(BLL.Brandschau brandschau, BLL.Objekt objekt)
        {
            var dalBrandschau = new BrandschauDB(GlobalData.DB.DAL);
            int BrandschauID = brandschau.ID;
            int ObjektID = objekt.ID;


            int brandschauDefinitionID = brandschau.BrandschauDefinition.ID;

            ds = new DataSet();


            var dtKopfZeile = new DataTable();
            dtKopfZeile.TableName = "tbl_Brandschau";
            dtKopfZeile.Columns.Add("Datum");
            dtKopfZeile.Columns.Add("Anlass");
            dtKopfZeile.Columns.Add("DurchgefuehrtVon");
            dtKopfZeile.Columns.Add("DurchgefuehrtAm");
            dtKopfZeile.Columns.Add("Ergebnis");

            dtKopfZeile.Columns.Add("ObjektBezeichnung");
            dtKopfZeile.Columns.Add("ObjektStandort");
            dtKopfZeile.Columns.Add("ObjektNutzungsart");


            var dtInAOrdnung = new DataTable();
            dtInAOrdnung.TableName = "tbl_Brandschauschritte";
            dtInAOrdnung.Columns.Add("Schritt");
            dtInAOrdnung.Columns.Add("Ergebnis");
            dtInAOrdnung.Columns.Add("Kategorie");


            // Header values come from the stored inspection row and object details from the passed
            // objekt. The array is added positionally, so its order must match the column order
            // above.
            DataRow dr = dalBrandschau.GetBrandschau_dataRow(BrandschauID);

            var row = new object[8];
            // The stored date is turned into text and parsed again, then shown in the current
            // culture's short date format. A DBNull becomes an empty string, which
            // Convert.ToDateTime rejects with a FormatException.
            row[0] = Convert.ToDateTime(dr["Datum"].ToString()).ToShortDateString();
            row[1] = dr["Anlass"];
            row[2] = dr["DurchgefuehrtVon"];
            row[3] = Convert.ToDateTime(dr["DurchgefuehrtAm"].ToString()).ToShortDateString();
            // Result codes 0 to 2 map to fixed German texts; any other code leaves the column
            // null.
            switch (Convert.ToInt32(dr["Ergebnis"]))
            {
                case 0:
                    row[4] = "noch nicht abgeschlossen";
                    break;
                case 1:
                    row[4] = "Ohne Beanstandungen";
                    break;
                case 2:
                    row[4] = "mit Beanstandungen abgeschlossen";
                    break;
            }

            row[5] = objekt.Bezeichnung;
            row[6] = objekt.Standort.BezeichnungKomplett;
            row[7] = objekt.NutzungsArt.Bezeichnung;

            dtKopfZeile.Rows.Add(row);


            ds.Tables.Add(dtKopfZeile);


            foreach (BrandschauSchritt schritt in brandschau.Schritte)
            {
                // Steps whose Ergebnis is anything but true count as defects, so the result text
                // below stays "nicht in Ordnung".
                if (schritt.Ergebnis != true)
                {
                    // This is one database lookup per included step, fetching its text within this
                    // definition.
                    string Schritt = dalBrandschau.getTextByTextID(brandschauDefinitionID, schritt.TextID);
                    string ergebnis = "nicht in Ordnung";

                    if (schritt.Ergebnis == true) ergebnis = "In Ordnung";

                    string kategorie = "";
                    // Each flag appends a leading comma and space, and cutting the first two
                    // characters removes it. With both flags, ", baulich, organisatorisch" becomes
                    // "baulich, organisatorisch"; with neither, the empty string is left as is.
                    var kat = new StringBuilder();
                    if (schritt.Baulich) kat.Append(", baulich");
                    if (schritt.Organisatorisch) kat.Append(", organisatorisch");
                    kategorie = kat.ToString();
                    if (kategorie.Length > 2) kategorie = kategorie.Substring(2);


                    var schrittZeile = new object[3];
                    schrittZeile[0] = Schritt;
                    schrittZeile[1] = ergebnis;
                    schrittZeile[2] = kategorie;
                    dtInAOrdnung.Rows.Add(schrittZeile);
                }
            }

            ds.Tables.Add(dtInAOrdnung);

            GlobalData.createContent_Report(
                "Brandschauen.Brandschauen.Brandschau_AnordnungBVM@" + brandschauDefinitionID, null, ds, true);
        }

        /// <summary>
        /// Same flow as the announcement but with the BVM reminder template. It also passes the
        /// shared ds field unchanged.
        /// </summary>
        public void generate_report_Brandschau_AnordnungBVM_Erinnerung(string Datum, string Uhrzeit, BLL.Objekt pObjekt)
        {
            string nameDieserAblaufKarte = "Brandschauen.Brandschauen.Brandschau_AnordnungBVM_Erinnerung@" + Datum + " " +
                                           Uhrzeit;
            Hashtable htErsetzungInOdtTexten = GlobalData.getPreDefinedParams(nameDieserAblaufKarte,
                GlobalData.Datengruppe.Objekte, pObjekt.ID);


            if (!htErsetzungInOdtTexten.ContainsKey("Brandschau_Datum"))
                htErsetzungInOdtTexten.Add("Brandschau_Datum", Datum);
            if (!htErsetzungInOdtTexten.ContainsKey("Brandschau_Uhrzeit"))
                htErsetzungInOdtTexten.Add("Brandschau_Uhrzeit", Uhrzeit);

            if (!htErsetzungInOdtTexten.ContainsKey("Bearbeitet_Von"))
                htErsetzungInOdtTexten.Add("Bearbeitet_Von",
                    GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname);

            GlobalData.createContent_Report(
                "Brandschauen.Brandschauen.Brandschau_AnordnungBVM_Erinnerung@" + Datum + " " + Uhrzeit,
                htErsetzungInOdtTexten, ds, true);
        }

        /// <summary>
        /// Works like the BVM order, except that the step table keeps only failed steps flagged as
        /// Baulich. The report uses the Brandschau_Festellung_BM name keyed by the definition ID,
        /// and the DataSet is again stored in the shared ds field.
        /// </summary>
        public void generate_report_Brandschau_FestellungBaulicheMaengel(BLL.Brandschau brandschau, BLL.Objekt objekt)
        {
            var dalBrandschau = new BrandschauDB(GlobalData.DB.DAL);
            int BrandschauID = brandschau.ID;
            int ObjektID = objekt.ID;


            int brandschauDefinitionID = brandschau.BrandschauDefinition.ID;

            ds = new DataSet();


            var dtKopfZeile = new DataTable();
            dtKopfZeile.TableName = "tbl_Brandschau";
            dtKopfZeile.Columns.Add("Datum");
            dtKopfZeile.Columns.Add("Anlass");
            dtKopfZeile.Columns.Add("DurchgefuehrtVon");
            dtKopfZeile.Columns.Add("DurchgefuehrtAm");
            dtKopfZeile.Columns.Add("Ergebnis");

            dtKopfZeile.Columns.Add("ObjektBezeichnung");
            dtKopfZeile.Columns.Add("ObjektStandort");
            dtKopfZeile.Columns.Add("ObjektNutzungsart");


            // Table and column names are identical to those of the other two inspection reports.
            var dtMängel = new DataTable();
            dtMängel.TableName = "tbl_Brandschauschritte";
            dtMängel.Columns.Add("Schritt");
            dtMängel.Columns.Add("Ergebnis");
            dtMängel.Columns.Add("Kategorie");


            DataRow dr = dalBrandschau.GetBrandschau_dataRow(BrandschauID);

            var row = new object[8];
            row[0] = Convert.ToDateTime(dr["Datum"].ToString()).ToShortDateString();
            row[1] = dr["Anlass"];
            row[2] = dr["DurchgefuehrtVon"];
            row[3] = Convert.ToDateTime(dr["DurchgefuehrtAm"].ToString()).ToShortDateString();
            switch (Convert.ToInt32(dr["Ergebnis"]))
            {
                case 0:
                    row[4] = "noch nicht abgeschlossen";
                    break;
                case 1:
                    row[4] = "Ohne Beanstandungen";
                    break;
                case 2:
                    row[4] = "mit Beanstandungen abgeschlossen";
                    break;
            }

            row[5] = objekt.Bezeichnung;
            row[6] = objekt.Standort.BezeichnungKomplett;
            row[7] = objekt.NutzungsArt.Bezeichnung;

            dtKopfZeile.Rows.Add(row);


            ds.Tables.Add(dtKopfZeile);


            foreach (BrandschauSchritt schritt in brandschau.Schritte)
            {
                // Both conditions are required, so the Kategorie of every row begins with
                // "baulich".
                if (schritt.Ergebnis != true && schritt.Baulich)
                {
                    string Schritt = dalBrandschau.getTextByTextID(brandschauDefinitionID, schritt.TextID);
                    string ergebnis = "nicht in Ordnung";

                    if (schritt.Ergebnis == true) ergebnis = "In Ordnung";

                    string kategorie = "";
                    var kat = new StringBuilder();
                    if (schritt.Baulich) kat.Append(", baulich");
                    if (schritt.Organisatorisch) kat.Append(", organisatorisch");
                    kategorie = kat.ToString();
                    if (kategorie.Length > 2) kategorie = kategorie.Substring(2);


                    var schrittZeile = new object[3];
                    schrittZeile[0] = Schritt;
                    schrittZeile[1] = ergebnis;
                    schrittZeile[2] = kategorie;
                    dtMängel.Rows.Add(schrittZeile);
                }
            }

            ds.Tables.Add(dtMängel);

            GlobalData.createContent_Report(
                "Brandschauen.Brandschauen.Brandschau_Festellung_BM@" + brandschauDefinitionID, null, ds, true);
        }

        /// <summary>
        /// Produces the full inspection report, where the header gains the inspection number and
        /// the step table a remark column. Every step is looked up, but only those whose result
        /// text ends up "nicht in Ordnung" are added. The DataSet is stored in the shared ds field
        /// like the other two.
        /// </summary>
        public void generate_report_Brandschau(BLL.Brandschau brandschau, BLL.Objekt objekt)
        {
            BrandschauDB dalBrandschau = new BrandschauDB(GlobalData.DB.DAL);
            int BrandschauID = brandschau.ID;
            int ObjektID = objekt.ID;


            int brandschauDefinitionID = brandschau.BrandschauDefinition.ID;

            ds = new DataSet();


            DataTable dtKopfZeile = new DataTable();
            dtKopfZeile.TableName = "tbl_Brandschau";
            dtKopfZeile.Columns.Add("Datum");
            dtKopfZeile.Columns.Add("Anlass");
            dtKopfZeile.Columns.Add("DurchgefuehrtVon");
            dtKopfZeile.Columns.Add("DurchgefuehrtAm");
            dtKopfZeile.Columns.Add("Ergebnis");

            dtKopfZeile.Columns.Add("ObjektBezeichnung");
            dtKopfZeile.Columns.Add("ObjektStandort");
            dtKopfZeile.Columns.Add("ObjektNutzungsart");

            // This extra ninth column exists only in this report's header.
            dtKopfZeile.Columns.Add("BrandschauNr");


            DataTable dtMängel = new DataTable();
            dtMängel.TableName = "tbl_Brandschauschritte";
            dtMängel.Columns.Add("Schritt");
            dtMängel.Columns.Add("Ergebnis");
            dtMängel.Columns.Add("Kategorie");
            dtMängel.Columns.Add("Bemerkung");


            DataRow dr = dalBrandschau.GetBrandschau_dataRow(BrandschauID);

            // Nine values fill the nine header columns, the last being the stored
            // Brandschaunummer.
            object[] row = new object[9];
            row[0] = Convert.ToDateTime(dr["Datum"].ToString()).ToShortDateString();
            row[1] = dr["Anlass"];
            row[2] = dr["DurchgefuehrtVon"];
            row[3] = Convert.ToDateTime(dr["DurchgefuehrtAm"].ToString()).ToShortDateString();
            switch (Convert.ToInt32(dr["Ergebnis"]))
            {
                case 0:
                    row[4] = "noch nicht abgeschlossen";
                    break;
                case 1:
                    row[4] = "Ohne Beanstandungen";
                    break;
                case 2:
                    row[4] = "mit Beanstandungen abgeschlossen";
                    break;
            }

            row[5] = objekt.Bezeichnung;
            row[6] = objekt.Standort.BezeichnungKomplett;
            row[7] = objekt.NutzungsArt.Bezeichnung;
            row[8] = dr["Brandschaunummer"];

            dtKopfZeile.Rows.Add(row);


            ds.Tables.Add(dtKopfZeile);


            foreach (BrandschauSchritt schritt in brandschau.Schritte)
            {
                // The text is fetched before the filter at the end of the loop, so steps that
                // passed also cost a lookup.
                string Schritt = dalBrandschau.getTextByTextID(brandschauDefinitionID, schritt.TextID);
                string ergebnis = "nicht in Ordnung";

                if (schritt.Ergebnis == true) ergebnis = "In Ordnung";

                string kategorie = "";
                StringBuilder kat = new StringBuilder();
                if (schritt.Baulich) kat.Append(", baulich");
                if (schritt.Organisatorisch) kat.Append(", organisatorisch");
                kategorie = kat.ToString();
                if (kategorie.Length > 2) kategorie = kategorie.Substring(2);


                // Four values match the four step columns, the remark last.
                object[] schrittZeile = new object[4];
                schrittZeile[0] = Schritt;
                schrittZeile[1] = ergebnis;
                schrittZeile[2] = kategorie;
                schrittZeile[3] = schritt.Bemerkung;
                // The filter works on the result text, so a step is kept exactly when its Ergebnis
                // is not true, the same rule as in the BVM order.
                if (ergebnis == "nicht in Ordnung") dtMängel.Rows.Add(schrittZeile);
            }

            ds.Tables.Add(dtMängel);

            // The report name is keyed by the definition ID with no replacement values, as in the
            // other two inspection reports.
            GlobalData.createContent_Report("Brandschauen.Brandschauen.Brandschau@" + brandschauDefinitionID, null, ds,
                true);
        }
    }
}
