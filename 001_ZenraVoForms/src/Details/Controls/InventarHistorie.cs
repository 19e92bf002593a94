/*
 * Shows the change history of one inventory record as a detailed list, limited to a date range
 * and, optionally, to one column name. refresh_View stores the record id and queries GlobalData.DB
 * for the range set in the two date pickers, adding the combo text as a filter when one is chosen.
 * bindData then turns each history row into a list item. It picks a formatter by the row's Tabelle
 * value, and each formatter reads Aktion, Spalte, AlterWert and NeuerWert, sets the item's group
 * and returns the German description. The date pickers, the column combo and both view menu items
 * call refresh_View again with the id from the last call, which is 0 before the first one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using System.Globalization;

namespace ZenraVo.Forms.Details.Controls
{
	/// <summary>
	/// Zusammenfassung für InventarHistorie.
	/// </summary>
	public partial class InventarHistorie : System.Windows.Forms.UserControl
	{
		#region Private Variablen

        /// <summary>
        /// Used only by getSubItem_TBL_INVENTAR to turn status numbers into InventarStatus objects
        /// for the status-change text. It is created in the constructor, after the date pickers.
        /// </summary>
        private ZenraVo.BLL.InventarDB invDB;
        /// <summary>
        /// Record id from the last refresh_View call. The date, combo and view handlers reload with
        /// it, so before the first refresh_View they query with 0.
        /// </summary>
        private int m_InventarId;
		/// <summary>
		/// Result of the last history query, read through the columns TS, Benutzer, Tabelle,
		/// Aktion, Spalte, AlterWert, NeuerWert and Bemerkung. It stays null until refresh_View
		/// runs, and fillComboBox and bindData both read it, so neither may be called before that.
		/// </summary>
		private DataTable tblData = null;
        private NumberStyles style = NumberStyles.AllowDecimalPoint;
        private CultureInfo culture = CultureInfo.CreateSpecificCulture("de-DE");
		#endregion
        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised only by tsbtnClose_Click, with this control as sender and EventArgs.Empty.
		/// </summary>
		public event InventarDetailClosedEventHandler InventarDetailsClosed;
        /// <summary>
        /// Both pickers are built in code rather than in the designer. Their Datum values bound the
        /// history query in refresh_View, and both share one change handler.
        /// </summary>
        private CTR.HudToolsStrip_Datetime datetime_von;
        private CTR.HudToolsStrip_Datetime datetime_Bis;

		#region Konstruktor / Destruktor
		
		/// <summary>
		/// InitializeComponent must run first. The Von/Bis items are appended to toolStrip1.Items
		/// after the designer's label, combo, separator and right-aligned view button.
		/// </summary>
		public InventarHistorie()
		{
			// Benötigt für die Windows.Forms-Designerunterstützung
			InitializeComponent();

            // The labels and the separator stay local. Only the pickers need fields, because
            // refresh_View and the change handler read their Datum later.
            ToolStripLabel label_Von = new ToolStripLabel("Von : ");
            toolStrip1.Items.Add(label_Von);
            datetime_von = new CTR.HudToolsStrip_Datetime();
            datetime_von.Name = "datetime_von";
            // Both pickers subscribe to datetime_von_ValueChanged, which checks the order of the
            // two dates before it reloads.
            datetime_von.OnDatumChanged += new System.EventHandler(datetime_von_ValueChanged);
            toolStrip1.Items.Add(datetime_von);
            ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStrip1.Items.Add(toolStripSeparator2);
            ToolStripLabel label_Bis = new ToolStripLabel("Bis : ");
            toolStrip1.Items.Add(label_Bis);

            datetime_Bis = new CTR.HudToolsStrip_Datetime();
            datetime_Bis.Name = "datetime_Bis";
            datetime_Bis.OnDatumChanged += new System.EventHandler(datetime_von_ValueChanged);
            toolStrip1.Items.Add(datetime_Bis);

            // The default range covers the last 90 days up to today. For example, on the 100th day
            // of a year the range starts on the 10th day.
            datetime_von.Datum = DateTime.Today.AddDays(-90);
            datetime_Bis.Datum = (DateTime.Today);
            
            // Built from the shared data access layer and the current user rights.
            // getSubItem_TBL_INVENTAR uses it for status lookups.
            invDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);

            GlobalData.Feldformat.Format(this);
            
            clsSprache.changeLanguage(this);
		}

        /// <summary>
        /// Rebuilds the column filter list from tblData, so it needs a loaded table. Only rows of
        /// TBL_INVENTAR_DATEN and TBL_INVENTAR contribute. The first entry is the empty string,
        /// which refresh_View treats as no filter.
        /// </summary>
        public void fillComboBox()
        {
            // Uses DataTable.Select expression syntax. Names are sorted before the ID columns are
            // renamed, so a renamed entry keeps the place of its raw name; for example,
            // 'AbteilungsID' is sorted as such and then listed as 'Abteilung'.
            DataRow[] spalten_rows = tblData.Select("Tabelle = 'TBL_INVENTAR_DATEN' OR Tabelle = 'TBL_INVENTAR' ", "Spalte ASC");
            comboBox1.Items.Clear();
            comboBox1.SelectedItem = null;
            comboBox1.Items.Add("");
            foreach (DataRow spalte in spalten_rows)
            {
                // Rows with a NULL or empty Spalte add nothing. This includes the creation rows
                // that getSubItem_TBL_INVENTAR reports as 'Inventar wurde angelegt.'.
                if (spalte["Spalte"] != System.DBNull.Value)
                    if (spalte["Spalte"].ToString().Length > 0)
                    {
                        string spalten_name = spalte["Spalte"].ToString();
                        // The three ID columns get the same labels that getSubItem_TBL_INVENTAR
                        // shows. refresh_View passes the selected text to the query unchanged, so
                        // the query receives the label, not the raw column name.
                        switch (spalten_name)
                        {
                            case "WarengruppenID":
                                spalten_name = "Warengruppe";
                                break;
                            case "AbteilungsID":
                                spalten_name = "Abteilung";
                                break;
                            case "KostenstellenID":
                                spalten_name = "Kostenstelle";
                                break;
                        };
                        // The Contains check keeps one entry per name. This covers both tables
                        // logging the same column and a renamed ID column matching a label already
                        // in the list.
                        if (!comboBox1.Items.Contains(spalten_name))
                            comboBox1.Items.Add(spalten_name);
                    }

            }
        }
        /// <summary>
        /// Describes a stock change at a person. The exact codes SWPP, I, U and D are tested first,
        /// then the prefixes 'A.' and 'E.', and anything else yields '---'. Every branch except
        /// SWPP leaves the item in the Bestandsveränderungen group set on entry.
        /// </summary>
        private ListViewItem.ListViewSubItem getSubItem_TBL_INVENTAR_PERSONAL(DataRow pRow, ListViewItem item)
		{
            item.Group = listView1.Groups["Bestandsveränderungen"];
            ListViewItem.ListViewSubItem explanation;
            // SWPP is a move between two persons. Spalte holds the amount, and AlterWert and
            // NeuerWert hold source and target as three ';'-separated fields, of which only the
            // second, the name, is shown.
            if (pRow["Aktion"].ToString().Equals("SWPP"))
            {
                item.Group = listView1.Groups["Standortwechsel"];
                decimal menge;
                string s = pRow["Spalte"].ToString();
                // Swapping '.' for ',' before Convert.ToDecimal relies on the thread culture:
                // '2.5' becomes '2,5', which reads as 2.5 only where the comma is the decimal
                // separator. An unparsable amount, or a value with fewer than three fields, throws
                // out of this method, and bindData then drops the row.
                s = s.Replace('.', ',');
                menge = Convert.ToDecimal(s);
                string[] quelle = pRow["AlterWert"].ToString().Split(';');
                string[] ziel = pRow["NeuerWert"].ToString().Split(';');
                string quellPerso_Id = quelle[0];
                string quellperso_name = quelle[1];
                string quellperso_kstjob = quelle[2];

                string zielperso_id = ziel[0];
                string zielperso_name = ziel[1];
                string zielperso_kstjob = ziel[2];
                item.Group = listView1.Groups["Standortwechsel"];
                string activity = "Standortwechsel von Personal '" + quellperso_name + "' nach Personal '" + zielperso_name + "' mit der Menge '" + menge + "' ";
                return new ListViewItem.ListViewSubItem(item, activity);
           }
             else   if (pRow["Aktion"].ToString().Equals("I"))
            {
                // Incoming goods: AlterWert holds the person id and NeuerWert the new stock. A
                // failed conversion or lookup is logged at Info level and replaced by a
                // placeholder name, so the row is still listed.
                try
                {
                    ZenraVo.BLL.Personal p = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(pRow["AlterWert"].ToString()));
                    return new ListViewItem.ListViewSubItem(item, "Wareneingang an Personal '" + p.Vorname + ", " + p.Nachname + "'Neuer Bestand :" + pRow["NeuerWert"].ToString());
                }
                catch(Exception ex)
                {
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Info,ex));
                    return new ListViewItem.ListViewSubItem(item, "Wareneingang an Personal '[Gelöschtes Personal]'");
                }
            }
            else if (pRow["Aktion"].ToString().Equals("U"))
            {
                // Here Spalte, not AlterWert, carries the person id, while AlterWert and NeuerWert
                // hold the old and new stock. Failures take the same logged placeholder path as
                // above.
                try
                {
                    ZenraVo.BLL.Personal p = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(pRow["Spalte"].ToString()));
                    return new ListViewItem.ListViewSubItem(item, "Änderung Bestand von Personal '" + p.Vorname + ", " + p.Nachname + "' : Änderung von " + pRow["AlterWert"].ToString() + "' auf " + pRow["NeuerWert"].ToString());
                }
                catch (Exception ex)
                {
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Info,ex));
                    return new ListViewItem.ListViewSubItem(item, "Bestandsveränderung von Peronal '[Gelöschtes Personal]'");
                }
            }
            else if (pRow["Aktion"].ToString().Equals("D"))
            {
                // Removal: Spalte carries the person id and AlterWert the stock before the
                // removal. A failing lookup gives the deleted-person placeholder.
                try
                {
                    ZenraVo.BLL.Personal p = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(pRow["Spalte"].ToString()));
                    return new ListViewItem.ListViewSubItem(item, "Warenabgang von Personal '" + p.Vorname + ", " + p.Nachname + "' : Ursprünglicher Bestand :" + pRow["AlterWert"].ToString());
                }
                catch (Exception ex)
                {
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                    return new ListViewItem.ListViewSubItem(item, "Warenabgang von Peronal '[Gelöschtes Personal]'");
                }
            }
            else if (pRow["Aktion"].ToString().StartsWith("A."))
            {
                // The prefix 'A.' marks a reduction, and a code that also contains STORNO is
                // reported as an increase from a cancellation. Spalte is either a numeric person
                // id, which is looked up, or a name used as it is; an empty Spalte gives
                // 'unbekannt'.
                string person_name;
                Int32 person_id;
                decimal alt;
                string alt_s;
                decimal neu;
                string neu_s;

                // This person lookup is not inside a try. An exception from GetPersonal leaves the
                // method, and bindData drops the row.
                if (Int32.TryParse(pRow["Spalte"].ToString(), out person_id))
                {
                    ZenraVo.BLL.Personal p = GlobalData.DBPersonal.GetPersonal(person_id);

                    person_name = p.Vorname + ", " + p.Nachname;

                }
                else
                {
                    if (!string.IsNullOrEmpty(pRow["Spalte"].ToString()))
                        person_name = pRow["Spalte"].ToString();
                    else
                        person_name = "unbekannt";
                }

                alt_s = pRow["AlterWert"].ToString();
                // TryParse leaves 0 when the text cannot be parsed, so an empty AlterWert shows as
                // 'Alter Bestand: 0'. The '.'-to-',' swap depends on the culture in the same way
                // as in SWPP.
                Decimal.TryParse(alt_s.Replace(".", ","), out alt);

                neu_s = pRow["NeuerWert"].ToString();
                Decimal.TryParse(neu_s.Replace(".", ","), out neu);

                string activity = "Bestandsreduzierung";
                // Example: Aktion 'A.STORNO' starts with 'A.' and contains STORNO, so the text
                // becomes 'Bestandserhöhung aus Storno'.
                if (pRow["Aktion"].ToString().Contains("STORNO"))
                    activity = "Bestandserhöhung aus Storno";


                return explanation = new ListViewItem.ListViewSubItem(item, activity   + " bei Personal '" + person_name + "':  Alter Bestand: " +
                    Convert.ToString(alt) + ", Neuer Bestand: " + Convert.ToString(neu));
            }
            else if (pRow["Aktion"].ToString().StartsWith("E."))
            {

                // Mirrors the 'A.' branch with the meaning reversed: 'E.' is an increase, and a
                // code that also contains STORNO is a reduction. The name and amount rules are the
                // same.
                string person_name;
                Int32 person_id;
                decimal alt;
                string alt_s;
                decimal neu;
                string neu_s;

                if (Int32.TryParse(pRow["Spalte"].ToString(), out person_id))
                {
                    ZenraVo.BLL.Personal p = GlobalData.DBPersonal.GetPersonal(person_id);

                    person_name = p.Vorname + ", " + p.Nachname;

                }
                else
                {
                    if (!string.IsNullOrEmpty(pRow["Spalte"].ToString()))
                        person_name = pRow["Spalte"].ToString();
                    else
                        person_name = "unbekannt";
                }

                alt_s = pRow["AlterWert"].ToString();
                Decimal.TryParse(alt_s.Replace(".", ","), out alt);

                neu_s = pRow["NeuerWert"].ToString();
                Decimal.TryParse(neu_s.Replace(".", ","), out neu);

                string activity = "Bestandserhöhung";
                if (pRow["Aktion"].ToString().Contains("STORNO"))
                    activity = "Bestandreduzierung aus Storno";


                return explanation = new ListViewItem.ListViewSubItem(item, activity +" bei Personal '" + person_name + "':  Alter Bestand: " +
                    Convert.ToString(alt) + ", Neuer Bestand: " + Convert.ToString(neu));
            }
            else
                return new ListViewItem.ListViewSubItem(item, "---");
		}

        /// <summary>
        /// Describes the creation (I) and completion (U) of a check, grouped under Pruefungen. Any
        /// other action returns null instead of a sub-item.
        /// </summary>
        private ListViewItem.ListViewSubItem getSubItem_TBL_PRUEFUNGEN(DataRow row, ListViewItem item)
        {
            item.Group = listView1.Groups["Pruefungen"];
            ListViewItem.ListViewSubItem explanation;
            var text = "";

            if (row["Aktion"].ToString().Equals("I"))
            {
                // When AlterWert is present, it is appended as the label of the new check; a NULL
                // value gives the plain sentence.
                if (!(row["AlterWert"] == System.DBNull.Value))
                {

                    var alterWert = row["AlterWert"].ToString();
                    text += "Eine neue Prüfung wurde angelegt :  '" + alterWert;

                }
                else
                {
                    text += "Eine neue Prüfung wurde angelegt";

                }

                return explanation = new ListViewItem.ListViewSubItem(item, text);
            }
            else if (row["Aktion"].ToString().Equals("U"))
            {
                if (!(row["AlterWert"] == System.DBNull.Value))
                {
                    var alterWert = row["AlterWert"].ToString();
                    text += "Die Prüfung " + alterWert + " wurde ";

                    // NeuerWert is the result: exactly '1' counts as passed, any other non-NULL
                    // value as completed with defects, and NULL as plainly completed. Example:
                    // AlterWert 'X' with NeuerWert '0' gives 'Die Prüfung X wurde mit Mängeln
                    // abgeschlossen '.
                    if (!(row["NeuerWert"] == System.DBNull.Value))
                    {
                        var neuerWert = row["NeuerWert"].ToString();
                        if(neuerWert == "1")
                        {
                            text += "erfolgreich abgeschlossen ";
                        }
                        else
                        {
                            text += "mit Mängeln abgeschlossen ";
                        }
                    }
                    else
                        text += "abgeschlossen ";

                }
                else
                {
                    // Without AlterWert the same result rules apply, worded for a check without a
                    // label.
                    text += "Eine Prüfung wurde ";

                    if (!(row["NeuerWert"] == System.DBNull.Value))
                    {
                        var neuerWert = row["NeuerWert"].ToString();
                        if (neuerWert == "1")
                        {
                            text += "erfolgreich abgeschlossen ";
                        }
                        else
                        {
                            text += "mit Mängeln abgeschlossen ";
                        }
                    }
                    else
                        text += "abgeschlossen ";
                }

                return explanation = new ListViewItem.ListViewSubItem(item, text);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Only due-date changes (U) are described. AlterWert and NeuerWert are parsed as dates
        /// with the thread culture and shown as short dates, and Spalte, when not NULL, names the
        /// check.
        /// </summary>
        private ListViewItem.ListViewSubItem getSubItem_TBL_INVENTAR_PRUEFUNGEN(DataRow row, ListViewItem item)
        {
            item.Group = listView1.Groups["Pruefungen"];
            if (row["Aktion"].ToString().Equals("U"))
            {
                // A value that is not a date makes Convert.ToDateTime throw. The exception is not
                // caught here, so bindData drops the row.
                DateTime alterWert = Convert.ToDateTime(row["AlterWert"].ToString());
                DateTime neuerWert = Convert.ToDateTime(row["NeuerWert"].ToString());
                var pruefungName = "---";
                if (!(row["Spalte"] == System.DBNull.Value))
                {
                     pruefungName = row["Spalte"].ToString();
                }

                ListViewItem.ListViewSubItem explanation;
                var text = "Der nächste Prüftermin für Prüfung '" + pruefungName + "' wurde von  '" + alterWert.ToShortDateString() + "' auf '" + neuerWert.ToShortDateString() + "' gesetzt";
                return explanation = new ListViewItem.ListViewSubItem(item, text);
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// Liefert zu dem übergebenen Datensatz eine formatierte Darstellung der jeweiligen Änderung.
		/// </summary>
		/// <param name="pRow">zu formatierender Datensatz der Inventarhistorie</param>
		/// <returns>formatiertes Ergebnis des Datensatzes</returns>
        private ListViewItem.ListViewSubItem getSubItem_TBL_INVENTAR_STANDORTE(DataRow pRow, ListViewItem item)
		{

            // Every row starts in Bestandsveränderungen; the three move codes below switch the
            // item to Standortwechsel.
            item.Group = listView1.Groups["Bestandsveränderungen"];

            // SWSS, SWPS and SWSP word moves from location to location, from person to location
            // and from location to person. Spalte holds the amount, and AlterWert and NeuerWert
            // hold source and target as ';'-separated fields.
            if (pRow["Aktion"].ToString().Equals("SWSS"))
            {
                decimal menge;
                // TryParse gives 0 for a missing or unparsable amount, so the move branches never
                // throw on the amount.
                decimal.TryParse(pRow["Spalte"].ToString().Replace(".", ","), out menge);
                string[] quelle = pRow["AlterWert"].ToString().Split(';');
                string[] ziel = pRow["NeuerWert"].ToString().Split(';');
                string quellStandort_Id = "";
                string quellLagerplatz = "";
                string quellBezeichnung = "";
                string zielStandort_Id = "";
                string zielLagerplatz = "";
                string zielBezeichnung = "";
                // The fields are taken only when the split gives exactly three parts. '7;Regal
                // 3;Halle' yields 'Regal 3' as the second field, while two or four parts leave
                // every field empty.
                if (quelle.Length == 3)
                {
                    quellStandort_Id = quelle[0];
                    quellLagerplatz = quelle[1];
                    quellBezeichnung = quelle[2];
                }

                if (ziel.Length == 3)
                {
                    zielStandort_Id = ziel[0];
                    zielLagerplatz = ziel[1];
                    zielBezeichnung = ziel[2];

                }

                item.Group = listView1.Groups["Standortwechsel"];
                // Each placeholder is replaced by the second field when that field is non-empty.
                // Otherwise the text keeps 'Quelle nicht auflösbar' or 'Ziel nicht auflösbar'.
                string activity = "Standortwechsel von Standort 'Quelle nicht auflösbar' nach Standort 'Ziel nicht auflösbar' mit der Menge '" + menge + "' ";
                if (quellLagerplatz.Length > 0)
                {
                    activity = activity.Replace("Quelle nicht auflösbar", quellLagerplatz);
                }
                if (zielLagerplatz.Length > 0)
                {
                    activity = activity.Replace("Ziel nicht auflösbar", zielLagerplatz);

                }
                return new ListViewItem.ListViewSubItem(item, activity);
            }
            else if (pRow["Aktion"].ToString().Equals("SWPS"))
            {
                decimal menge;
                decimal.TryParse(pRow["Spalte"].ToString().Replace(".", ","), out menge);
                string[] quelle = pRow["AlterWert"].ToString().Split(';');
                string[] ziel = pRow["NeuerWert"].ToString().Split(';');
                string quellStandort_Id = "";
                string quellLagerplatz = "";
                string quellBezeichnung = "";
                string zielStandort_Id = "";
                string zielBezeichnung = "";
                string zielLagerplatz =  "";
                if (quelle.Length == 3)
                {
                    quellStandort_Id = quelle[0];
                    quellLagerplatz = quelle[1];
                    quellBezeichnung = quelle[2];
                }

                if (ziel.Length == 3)
                {
                    zielStandort_Id = ziel[0];
                    zielLagerplatz = ziel[1];
                    zielBezeichnung = ziel[2];

                }

                item.Group = listView1.Groups["Standortwechsel"];
                // SWPS words the source as a person, but the source text is still filled from the
                // second field by the same rule.
                string activity = "Standortwechsel von Personal 'Quelle nicht auflösbar' nach Standort 'Ziel nicht auflösbar' mit der Menge '" + menge + "' ";
                if (quellLagerplatz.Length > 0)
                {
                    activity = activity.Replace("Quelle nicht auflösbar", quellLagerplatz);
                }
                if (zielLagerplatz.Length > 0)
                {
                    activity = activity.Replace("Ziel nicht auflösbar", zielLagerplatz);

                }
                return new ListViewItem.ListViewSubItem(item, activity);
            }
            else if (pRow["Aktion"].ToString().Equals("SWSP"))
            {
                decimal menge;
                decimal.TryParse(pRow["Spalte"].ToString().Replace(".", ","), out menge);
                string[] quelle = pRow["AlterWert"].ToString().Split(';');
                string[] ziel = pRow["NeuerWert"].ToString().Split(';');
                string quellStandort_Id = "";
                string quellLagerplatz = "";
                string quellBezeichnung = "";
                string zielStandort_Id = "";
                string zielBezeichnung = "";
                string zielLagerplatz = "";
                if (quelle.Length == 3)
                {
                    quellStandort_Id = quelle[0];
                    quellLagerplatz = quelle[1];
                    quellBezeichnung = quelle[2];
                }

                if (ziel.Length == 3)
                {
                    zielStandort_Id = ziel[0];
                    zielLagerplatz = ziel[1];
                    zielBezeichnung = ziel[2];

                }
                
                item.Group = listView1.Groups["Standortwechsel"];
                // SWSP applies the same field and placeholder rules, with the target worded as a
                // person.
                string activity = "Standortwechsel von Standort 'Quelle nicht auflösbar' zu Personal 'Ziel nicht auflösbar' mit der Menge '" + menge + "' ";
                if (quellLagerplatz.Length > 0)
                {
                    activity = activity.Replace("Quelle nicht auflösbar", quellLagerplatz);
                }
                if (zielLagerplatz.Length > 0)
                {
                    activity = activity.Replace("Ziel nicht auflösbar", zielLagerplatz);
                
                }
                
                return new ListViewItem.ListViewSubItem(item, activity);
            }
            else if (pRow["Aktion"].ToString().StartsWith("A."))
            {
                // Material consumption at a location, with the location id taken from the first
                // field of NeuerWert. Split always returns at least one element, so this length
                // check always passes, and an empty NeuerWert gives an empty id.
                string standort_name;
                string standort_id_s = "";
                if (pRow["NeuerWert"].ToString().Split(';').Length >= 1)
                {
                    standort_id_s = pRow["NeuerWert"].ToString().Split(';')[0];
                }
                int standort_id;
                if (Int32.TryParse(standort_id_s, out standort_id))
                {
                    // A known location gives its full label. An id with no location falls back to
                    // the second field of NeuerWert, or to 'unbekannt' when there is none.
                    var standort = GlobalData.Standorte.Get(standort_id);
                    if (standort != null)
                    {

                        standort_name = standort.BezeichnungKomplett;
                    }
                    else
                    {
                        standort_name = "unbekannt";
                        if (pRow["NeuerWert"].ToString().Split(';').Length >= 2)
                            standort_name = pRow["NeuerWert"].ToString().Split(';')[1];
                    }

                }
                else
                {
                    // When the first field is not a number, the name is the second ';' field of
                    // Spalte. A non-empty Spalte without ';' throws IndexOutOfRangeException here,
                    // and bindData drops the row.
                    if (!string.IsNullOrEmpty(pRow["Spalte"].ToString()))
                        standort_name = pRow["Spalte"].ToString().Split(';')[1];
                    else
                        standort_name = "unbekannt";
                }


                // Old and new stock come from the third field of AlterWert and NeuerWert and stay
                // 0 when that field is missing or unparsable. Example: NeuerWert '4;Lager;12.5'
                // gives id 4 and a new stock of 12.5 where the comma is the decimal separator.
                decimal alt = 0;

                if (pRow["AlterWert"].ToString().Split(';').Length >= 3)
                {
                    string alt_s = pRow["AlterWert"].ToString().Split(';')[2];
                    Decimal.TryParse(alt_s.Replace(".", ","), out alt);

                }


                decimal neu = 0;
                if (pRow["NeuerWert"].ToString().Split(';').Length >= 3)
                {
                    string neu_s = pRow["NeuerWert"].ToString().Split(';')[2];
                    Decimal.TryParse(neu_s.Replace(".", ","), out neu);
                    

                }
                string activity = "Materialverbrauch";
                if (pRow["Aktion"].ToString().Contains("STORNO"))
                    activity = "Bestandserhöhung aus Storno";
                return new ListViewItem.ListViewSubItem(item, activity + " am Standort '" + standort_name +
                    "':  Alter Bestand: " + Convert.ToString(alt) + ", Neuer Bestand: " + Convert.ToString(neu));
            }
            else if (pRow["Aktion"].ToString().StartsWith("E."))
            {

                // An increase at a location. Unlike the 'A.' branch, the id is read from Spalte,
                // and a non-numeric Spalte is used whole as the name.
                string standort_name;
                Int32 standort_id;
                if (Int32.TryParse(pRow["Spalte"].ToString(), out standort_id))
                {
                    var standort = GlobalData.Standorte.Get(standort_id);
                    if (standort != null)
                    {

                        standort_name = standort.BezeichnungKomplett;
                    }
                    else
                    {
                        standort_name = "unbekannt";
                        if (pRow["NeuerWert"].ToString().Split(';').Length >= 2)
                            standort_name = pRow["NeuerWert"].ToString().Split(';')[1];
                    }

                }
                else
                {
                    if (!string.IsNullOrEmpty(pRow["Spalte"].ToString()))
                        standort_name = pRow["Spalte"].ToString();
                    else
                        standort_name = "unbekannt";
                }


                decimal alt = 0;

                if (pRow["AlterWert"].ToString().Split(';').Length >= 3)
                {
                    string alt_s = pRow["AlterWert"].ToString().Split(';')[2];
                    Decimal.TryParse(alt_s.Replace(".", ","), out alt);

                }


                decimal neu = 0;
                if (pRow["NeuerWert"].ToString().Split(';').Length >= 3)
                {
                    string neu_s = pRow["NeuerWert"].ToString().Split(';')[2];
                    Decimal.TryParse(neu_s.Replace(".", ","), out neu);


                }
                string activity = "Bestandserhöhung";
                if (pRow["Aktion"].ToString().Contains("STORNO"))
                    activity = "Bestandsreduzierung aus Storno";
                return new ListViewItem.ListViewSubItem(item, activity + " an Standort '" + standort_name +
                    "':  Alter Bestand: " + Convert.ToString(alt) + ", Neuer Bestand: " + Convert.ToString(neu));
            }
            else if (pRow["Aktion"].ToString().Equals("I"))
			{
				// Incoming goods: AlterWert holds the location id, and containers are reported as
				// a load, other locations as incoming stock. A lookup that returns null gives the
				// deleted-location wording, and an exception is logged at Info level and gives a
				// shorter placeholder.
				try
				{
                    ZenraVo.BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(pRow["AlterWert"].ToString()));
                    if (s != null)
                    {
                        if (s.IstContainer)
                        {
                            return new ListViewItem.ListViewSubItem(item, "Beladung an Container '" + s.BezeichnungKomplett + "': Neue Beladung: " +
                                pRow["NeuerWert"].ToString());
                        }
                        else
                        {
                            return new ListViewItem.ListViewSubItem(item, "Wareneingang an Standort '" + s.BezeichnungKomplett + "': Neuer Bestand: " +
                                pRow["NeuerWert"].ToString());
                        }
                    }
                    else
                        return new ListViewItem.ListViewSubItem(item, "Wareneingang an Standort 'Gelöschter Standort': Neuer Bestand: " +
                            pRow["NeuerWert"].ToString());
				}
				catch(Exception ex)
				{
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                    return new ListViewItem.ListViewSubItem(item, "Wareneingang an Standort '[Gelöschter Standort]'");
				}
			}
			else if (pRow["Aktion"].ToString().Equals("U"))
			{
				try
				{
                    // Spalte holds the location id. Both stock values are shown as stored, without
                    // number parsing.
                    ZenraVo.BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(pRow["Spalte"].ToString()));
                    if (s != null)
                    {
                        if (s.IstContainer)
                        {
                            return new ListViewItem.ListViewSubItem(item, "Bestandsveränderung an Container '" + s.BezeichnungKomplett + "': Alter Bestand: " +
                                pRow["AlterWert"].ToString() + ", Neuer Bestand: " + pRow["NeuerWert"].ToString());
                        }
                        else
                        {
                            return new ListViewItem.ListViewSubItem(item, "Bestandsveränderung an Standort '" + s.BezeichnungKomplett + "': Alter Bestand: " +
                                pRow["AlterWert"].ToString() + ", Neuer Bestand: " + pRow["NeuerWert"].ToString());
                        }
                    }
                    else
                        return new ListViewItem.ListViewSubItem(item, "Bestandsveränderung an Standort '[gelöschter Standort]': Alter Bestand: " +
                            pRow["AlterWert"].ToString() + ", Neuer Bestand: " + pRow["NeuerWert"].ToString());
				}
				catch (Exception ex)
				{
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                    return new ListViewItem.ListViewSubItem(item, "Bestandsveränderung an Standort '[Gelöschter Standort]'");
				}
			}
			else if (pRow["Aktion"].ToString().Equals("D"))
			{
				try
				{
                    // Removal: the text always states a new stock of 0, whatever NeuerWert holds.
                    ZenraVo.BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(pRow["Spalte"].ToString()));
                    if (s != null)
                    {
                        if (s.IstContainer)
                        {
                            return new ListViewItem.ListViewSubItem(item, "Warenabgang an Container '" + s.BezeichnungKomplett + "': Alte Beladung " +
                                pRow["AlterWert"].ToString() + ", Neue Beladung: 0");
                        }
                        else
                        {
                            return new ListViewItem.ListViewSubItem(item, "Warenabgang an Standort '" + s.BezeichnungKomplett + "': Alter Bestand " +
                                pRow["AlterWert"].ToString() + ", Neuer Bestand: 0");

                        }
                    }
                    else
                        return new ListViewItem.ListViewSubItem(item, "Warenabgang an Standort '[Gelöschter Standort]': Alter Bestand " +
                            pRow["AlterWert"].ToString() + ", Neuer Bestand: 0");
				}
				catch (Exception ex)
				{
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                    return new ListViewItem.ListViewSubItem(item, "Löschung Bestand an Standort '[Gelöschter Standort]'");
				}
			}
            else if (pRow["Aktion"].ToString().Equals("AU"))
            {                
                try
                {
                    // Spalte is either 'id;...' or a bare id. IndexOf > 0 requires the ';' to
                    // follow at least one character, so ';5' is taken whole, fails Convert.ToInt32
                    // and ends in the catch placeholder.
                    string std_id = "";
                    if (pRow["Spalte"].ToString().IndexOf(';') > 0)
                    {
                        string[] splt = pRow["Spalte"].ToString().Split(';');
                        std_id = splt[0].Trim();
                    }
                    else
                    {
                        std_id = pRow["Spalte"].ToString();
                    }
                                        
                    // An empty id, as from a NULL Spalte, yields just 'Materialverbrauch' and no
                    // lookup is made.
                    if (std_id.Length > 0)
                    {
                        ZenraVo.BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(std_id));
                        if (s != null)
                        {
                            if (s.IstContainer)
                            {
                                return new ListViewItem.ListViewSubItem(item, "Materialverbrauch an Container '" + s.BezeichnungKomplett + "': " +
                                    " Alter Bestand: " + pRow["AlterWert"].ToString() + ", Neuer Bestand: " + pRow["NeuerWert"].ToString());
                            }
                            else
                            {
                                return new ListViewItem.ListViewSubItem(item, "Materialverbrauch an Standort '" + s.BezeichnungKomplett + "': " +
                                    " Alter Bestand: " + pRow["AlterWert"].ToString() + ", Neuer Bestand: " + pRow["NeuerWert"].ToString());

                            }
                        }
                        else
                            return new ListViewItem.ListViewSubItem(item, "Materialverbrauch an Standort '[Gelöschter Standort]': " +
                                " Alter Bestand: " + pRow["AlterWert"].ToString() + ", Neuer Bestand: " + pRow["NeuerWert"].ToString());
                    }
                    else
                        return new ListViewItem.ListViewSubItem(item, "Materialverbrauch");
                    
                }
                catch (Exception ex)
                {
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                    return new ListViewItem.ListViewSubItem(item, "Materialverbrauch an Standort '[Gelöschter Standort]'");
                }
            }
            else if (pRow["Aktion"].ToString().Equals("AD"))
            {
                try
                {
                    // Spalte must hold at least two ';' parts: the location id and the value shown
                    // after 'Buchung von Arbeitsbericht'. A missing second part throws
                    // IndexOutOfRangeException, and the catch turns it into the 'Löschung Bestand'
                    // placeholder.
                    string[] std_antr = pRow["Spalte"].ToString().Split(';');
                    string std_id = std_antr[0];
                    string antr_id = std_antr[1];
                    ZenraVo.BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(std_id));
                    if (s != null)
                    {
                        if (s.IstContainer)
                        {
                            return new ListViewItem.ListViewSubItem(item, "Materialverbrauch an Container '" + s.BezeichnungKomplett + "': Buchung von Arbeitsbericht :" + antr_id + ",  Ursprüngliche Beladung " +
                                pRow["AlterWert"].ToString());
                        }
                        else
                        {
                            return new ListViewItem.ListViewSubItem(item, "Materialverbrauch an Standort '" + s.BezeichnungKomplett + "': Buchung von Arbeitsbericht :" + antr_id + ", Ursprünglicher Bestand " +
                                pRow["AlterWert"].ToString());

                        }
                    }
                    else
                        return new ListViewItem.ListViewSubItem(item, "Materialverbrauch an Standort '[Gelöschter Standort]': Buchung von Arbeitsbericht :" + antr_id + ", Ursprünglicher Bestand " +
                            pRow["AlterWert"].ToString());
                }
                catch (Exception ex)
                {
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                    return new ListViewItem.ListViewSubItem(item, "Löschung Bestand an Standort '[Gelöschter Standort]'");
                }
            }
			else
                return new ListViewItem.ListViewSubItem(item, "---");


		}

        /// <summary>
        /// Describes changes to the main inventory fields. It first turns Spalte into a label and
        /// AlterWert/NeuerWert into readable values, with NULL becoming '---'. Then it picks the
        /// wording by the last character of Aktion.
        /// </summary>
        private ListViewItem.ListViewSubItem getSubItem_TBL_INVENTAR(DataRow pRow, ListViewItem item)
        {
            #region 

            string defaultValue = "---";
            string spalte = null;
            string neu = null;
            string alt = null;


            
            // die zu zeigende Benutzeraktion anhand der TblInventar ermitteln
            item.Group = listView1.Groups["Inventardetails"];
            // For the three ID columns, the value is looked up in the matching GlobalData
            // collection, and an id missing from it reads as deleted. A NULL Spalte converts to ''
            // and falls into the default case with an empty label.
            switch (pRow["Spalte"].ToString())
            {
                   
                case "AbteilungsID":
                    spalte = "Abteilung";
                    // Convert.ToInt32 of a non-numeric stored id throws before Contains is
                    // checked. The exception leaves the method, and bindData then drops the row.
                    if (pRow["NeuerWert"] != System.DBNull.Value)
                        if (GlobalData.Abteilungen.Contains(Convert.ToInt32(pRow["NeuerWert"].ToString())))
                            neu = GlobalData.Abteilungen[Convert.ToInt32(pRow["NeuerWert"].ToString())].Bezeichnung;
                        else
                            neu = "[gelöschte Abteilung]";
                    else
                        neu = defaultValue;

                    if (pRow["AlterWert"] != System.DBNull.Value)
                        if (GlobalData.Abteilungen.Contains(Convert.ToInt32(pRow["AlterWert"].ToString())))
                            alt = GlobalData.Abteilungen[Convert.ToInt32(pRow["AlterWert"].ToString())].Bezeichnung;
                        else
                            alt = "[gelöschte Abteilung]";
                    else
                        alt = defaultValue;
                    break;
                case "WarengruppenID":
                    spalte = "Warengruppe";
                    if (pRow["NeuerWert"] != System.DBNull.Value)
                        if (GlobalData.Warengruppen.Contains(Convert.ToInt32(pRow["NeuerWert"].ToString())))
                            neu = GlobalData.Warengruppen[Convert.ToInt32(pRow["NeuerWert"].ToString())].Bezeichnung;
                        else
                            neu = "[gelöschte Warengruppe]";
                    else
                        neu = defaultValue;

                    if (pRow["AlterWert"] != System.DBNull.Value)
                        if (GlobalData.Warengruppen.Contains(Convert.ToInt32(pRow["AlterWert"].ToString())))
                            alt = GlobalData.Warengruppen[Convert.ToInt32(pRow["AlterWert"].ToString())].Bezeichnung;
                        else
                            alt = "[gelöschte Warengruppe]";
                    else
                        alt = defaultValue;
                    break;
                case "KostenstellenID":
                    spalte = "Kostenstelle";
                    if (pRow["NeuerWert"] != System.DBNull.Value)
                        if (GlobalData.Kostenstellen.Contains(Convert.ToInt32(pRow["NeuerWert"].ToString())))
                            neu = GlobalData.Kostenstellen[Convert.ToInt32(pRow["NeuerWert"].ToString())].Bezeichnung;
                        else
                            neu = "[gelöschte Kostenstelle]";
                    else
                        neu = defaultValue;

                    if (pRow["AlterWert"] != System.DBNull.Value)
                        if (GlobalData.Kostenstellen.Contains(Convert.ToInt32(pRow["AlterWert"].ToString())))
                            alt = GlobalData.Kostenstellen[Convert.ToInt32(pRow["AlterWert"].ToString())].Bezeichnung;
                        else
                            alt = "[gelöschte Kostenstelle]";
                    else
                        alt = defaultValue;
                    break;
                case "Inventarnummer":
                    // The label for this column comes from GlobalData.sdt_Inventarnummer rather
                    // than from the column name. The values are shown as stored.
                    spalte = GlobalData.sdt_Inventarnummer;
                    if (pRow["NeuerWert"] != System.DBNull.Value)
                        neu = pRow["NeuerWert"].ToString();
                    else
                        neu = defaultValue;

                    if (pRow["AlterWert"] != System.DBNull.Value)
                        alt = pRow["AlterWert"].ToString();
                    else
                        alt = defaultValue;
                    break;
                default:
                    spalte = pRow["Spalte"].ToString();
                    if (pRow["NeuerWert"] != System.DBNull.Value)
                        neu = pRow["NeuerWert"].ToString();
                    else
                        neu = defaultValue;

                    if (pRow["AlterWert"] != System.DBNull.Value)
                        alt = pRow["AlterWert"].ToString();
                    else
                        alt = defaultValue;
                    break;

            }
            ListViewItem.ListViewSubItem explanation;

            #endregion
            if(pRow["Aktion"].ToString().EndsWith("I") && pRow["Spalte"] == System.DBNull.Value)
            {
                return explanation = new ListViewItem.ListViewSubItem(item, "Inventar wurde angelegt.");
            }
            else if (pRow["Aktion"].ToString().EndsWith("U"))
            {
                // Status changes resolve both numbers through invDB, and a status that is no
                // longer found reads " 'gelöschter Status' ". If either value is '---' because it
                // was NULL, Convert.ToInt32 throws and bindData drops the row.
                if (spalte == "Status")
                {
                    InventarStatus i = invDB.getInventarStatus(Convert.ToInt32(alt));
                    string alt_s = " 'gelöschter Status' ";
                    if (i != null)
                        alt_s = i.Bezeichnung;
                    string defaultValue_ex = "Der Status wurde von " + alt_s;

                    InventarStatus neu_i = invDB.getInventarStatus(Convert.ToInt32(neu));
                    
                    string neu_s = " 'gelöschter Status' ";
                    if (neu_i != null)
                        neu_s = neu_i.Bezeichnung;

                    defaultValue_ex += " auf " + neu_s;
                    defaultValue_ex += " geändert.";
                    return explanation = new ListViewItem.ListViewSubItem(item, defaultValue_ex);
                }
                else
                return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + spalte + "' wurde von '" +
                    alt + "' auf '" + neu + "' geändert.");
            }
            else if (pRow["Aktion"].ToString().EndsWith("D"))
            {
                // A reset names only the old value, since the field no longer holds one.
                return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + spalte + "' wurde von '" +
                    alt + "' zurückgesetzt.");
            }
            else if (pRow["Aktion"].ToString().EndsWith("I"))
            {
                return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + spalte + "' wurde angegeben mit  '" + neu + "'.");
            }
            else
                return explanation = new ListViewItem.ListViewSubItem(item, "[Fehler:] Historienaktion konnte nicht aufgelöst werden.");
            
        }

        /// <summary>
        /// Describes changes to free data fields, all grouped under Inventardetails. Spalte names
        /// the field. Names starting with 'Kontakt' hold contact ids, which are shown as 'Anrede
        /// Vorname Nachname' from GlobalData.DB.getKontakt.
        /// </summary>
        private ListViewItem.ListViewSubItem getSubItem_TBL_INVENTAR_DATEN(DataRow pRow, ListViewItem item)
        {

            string neu = null;
            string field = null;
            string alt = null;

            if (pRow["Aktion"].ToString().EndsWith("I"))
            {

                field = pRow["Spalte"].ToString();
                neu = pRow["NeuerWert"].ToString();
                item.Group = listView1.Groups["Inventardetails"];
                ListViewItem.ListViewSubItem explanation;
                // schemaspalte KontaktX
                if (!field.StartsWith("Kontakt"))
                    return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + field + "' wurde angegeben: '" + neu + "'.");
                else
                {
                    // Substring(8) drops the first eight characters: 'Kontakt' plus the one after
                    // it. A name that is exactly 'Kontakt' throws, as does an empty or non-numeric
                    // id; each case lands in the catch, which shows the raw id and, if Substring
                    // succeeded, the shortened name.
                    try
                    {
                        // "KontaktX" abschneiden
                        field = field.Substring(8);

                        // neuer Kontaktname
                        DataRow row = GlobalData.DB.getKontakt(Convert.ToInt32(neu));
                        string neu_name = row["Anrede"].ToString() + " " + row["Vorname"].ToString() + " " + row["Nachname"].ToString();

                        return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + field + "' wurde angegeben: '"
                            + neu_name + "'.");
                    }
                    catch (Exception ex)
                    {
                        //evtl. ist KontaktX leer oder gelöscht. Dann Anzeige der Kontakt-ID
                        new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                        return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + field + "' wurde angegeben: '"
                            + neu + "'.");
                    }
                }

            }
            /*
             * Zeige für update Aktion 
             * Feldname was geändert wurde an, Alter Wert und Neuer Wert
             */
            else if (pRow["Aktion"].ToString().EndsWith("U"))
            {
                string alt_s = pRow["AlterWert"].ToString();
                field = pRow["Spalte"].ToString();
                item.Group = listView1.Groups["Inventardetails"];
                neu = pRow["NeuerWert"].ToString();

                ListViewItem.ListViewSubItem explanation;
                // schemaspalte KontaktX
                if (!field.StartsWith("Kontakt"))
                    return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + field + "' wurde von '" + alt_s +
                        "' auf '" + neu + "' geändert.");
                else
                {
                    // Both contact lookups share one try. If either one fails, both raw ids are
                    // shown instead of names.
                    try
                    {
                        field = field.Substring(8);

                        // alter Kontaktname
                        DataRow row = GlobalData.DB.getKontakt(Convert.ToInt32(alt_s));
                        string alt_name = row["Anrede"].ToString() + " " + row["Vorname"].ToString() + " " + row["Nachname"].ToString();

                        // neuer Kontaktname
                        row = GlobalData.DB.getKontakt(Convert.ToInt32(neu));
                        string neu_name = row["Anrede"].ToString() + " " + row["Vorname"].ToString() + " " + row["Nachname"].ToString();

                        return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + field + "' wurde von '" + alt_name +
                            "' auf '" + neu_name + "' geändert.");
                    }
                    catch (Exception ex)
                    {
                        //evtl. ist KontaktX leer oder gelöscht. Dann Anzeige der Kontakt-ID
                        new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                        return explanation = new ListViewItem.ListViewSubItem(item, "Feld '" + field + "' wurde von '" + alt_s +
                            "' auf '" + neu + "' geändert.");
                    }
                }
            }
            /*
             * Zeige für Delete Aktion 
             * Feldname was gelöscht wurde an
             */
            else if (pRow["Aktion"].ToString().EndsWith("D"))
            {
                item.Group = listView1.Groups["Inventardetails"];
                field = pRow["Spalte"].ToString();
                // Only the field name is shown. A failing Substring is logged at Info level and
                // the full name is kept.
                try
                {
                    if (field.StartsWith("Kontakt"))
                    {
                        // "KontaktX" abschneiden
                        field = field.Substring(8);
                    }
                }
                catch (Exception ex)
                {
                    new GarbeRa.GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Info, ex));
                }
                alt = pRow["AlterWert"].ToString();
                return new ListViewItem.ListViewSubItem(item, "Feld '" + field + "' wurde zurückgesetzt.");
            }
            else
            {
                // An unknown action suffix still gets a group and the text '---'.
                item.Group = listView1.Groups["Inventardetails"];
                ListViewItem.ListViewSubItem explanation;
                return explanation = new ListViewItem.ListViewSubItem(item, "---");
            }
        }
		#endregion

		#region Public Methoden

		/// <summary>
		/// Erfrischt Ansicht
		/// </summary>
		/// <param name="pInventarId">InventarID</param>
		public void refresh_View(int pInventarId)
		{
			// Stored first, so later event handlers reload the same record even when the query
			// below fails.
			m_InventarId = pInventarId;
			
			try
			{
                // An empty combo text or no selection means no column filter. The empty first
                // entry from fillComboBox counts as no filter because its Text is ''.
                if (comboBox1.Text == "" || comboBox1.SelectedItem == null)
                {
                    tblData = GlobalData.DB.OBJEKTE_getInventarHistorie_Parametrisiert(pInventarId, datetime_von.Datum, datetime_Bis.Datum);
                    // The combo is filled only while it holds at most the empty entry, so later
                    // reloads keep the user's list. It is built from the unfiltered result and
                    // therefore lists the columns that changed in the current date range.
                    if (comboBox1.Items.Count <= 1)
                        fillComboBox();
                }
                else
                {
                    // With a filter, the shown label, such as 'Abteilung', is passed as the extra
                    // query argument.
                    tblData = GlobalData.DB.OBJEKTE_getInventarHistorie_Parametrisiert(pInventarId, datetime_von.Datum, datetime_Bis.Datum, comboBox1.Text);
                
                }
			}
			catch(Exception ex)
			{
				// Failures are logged at Serious level with the record id attached under the key
				// pInventarId.
				GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa("Fehler beim Aktualisieren der Inventarhistorie " + ex.Message, 
					GarbeRa.GarbeRaLevel.Serious,
					ex);
				exc.Data.Add("pInventarId",pInventarId);
				new GarbeRa.GarbeRaHandler().Handle(exc);
				// If the first load fails, tblData would still be null, which bindData cannot
				// iterate; an empty table gives an empty list instead.
				if (tblData == null)
					tblData = new DataTable();
			}

            // This runs after the catch as well. If the query fails, the list is rebuilt from
            // whatever tblData held before, or from an empty table if nothing was loaded yet.
            bindData();
		}

		/// <summary>
		/// Bindet Daten an Controls
		/// </summary>
		private void bindData()
		{
			// BeginUpdate and EndUpdate hold back repainting while the list is cleared and
			// refilled. Items are collected in a list and added in one AddRange call.
			listView1.BeginUpdate();
			listView1.Items.Clear();
            List<ListViewItem> lstviewItems = new List<ListViewItem>();
			foreach(DataRow row in tblData.Rows)
			{
                try
                {
                    // The first column shows TS as stored. The converted value is not shown, but a
                    // TS that is not a date throws during conversion, and the catch below then
                    // skips the row.
                    ListViewItem lstVEntry = new ListViewItem(row["TS"].ToString());

                    DateTime ts = Convert.ToDateTime(row["TS"].ToString());

                    // Benutzername
                    lstVEntry.SubItems.Add(row["Benutzer"].ToString());

                    // Änderung
                    if (row["Tabelle"].ToString().Equals("TBL_INVENTAR_DATEN"))
                    {
                        // Tabelle picks the formatter, and each formatter also assigns the item's
                        // group. A Tabelle matching none of the six names adds no change column,
                        // so a Bemerkung would appear in the third column.
                        lstVEntry.SubItems.Add(this.getSubItem_TBL_INVENTAR_DATEN(row, lstVEntry));
                    }
                    else if (row["Tabelle"].ToString().Equals("TBL_INVENTAR_STANDORTE"))
                    {
                        lstVEntry.SubItems.Add(this.getSubItem_TBL_INVENTAR_STANDORTE(row, lstVEntry));
                    }
                    else if (row["Tabelle"].ToString().Equals("TBL_INVENTAR"))
                    {
                        lstVEntry.SubItems.Add(this.getSubItem_TBL_INVENTAR(row, lstVEntry));
                    }
                    else if (row["Tabelle"].ToString().Equals("TBL_INVENTAR_PERSONAL"))
                    {
                        lstVEntry.SubItems.Add(this.getSubItem_TBL_INVENTAR_PERSONAL(row, lstVEntry));
                    }
                    else if (row["Tabelle"].ToString().Equals("TBL_PRUEFUNGEN"))
                    {
                        lstVEntry.SubItems.Add(this.getSubItem_TBL_PRUEFUNGEN(row, lstVEntry));
                    }
                    else if (row["Tabelle"].ToString().Equals("TBL_INVENTAR_PRUEFUNGEN"))
                    {
                        lstVEntry.SubItems.Add(this.getSubItem_TBL_INVENTAR_PRUEFUNGEN(row, lstVEntry));
                    }

                    // Bemerkung
                    if (row["Bemerkung"] != System.DBNull.Value)
                        lstVEntry.SubItems.Add(row["Bemerkung"].ToString());
                    lstviewItems.Add(lstVEntry);
                }
                catch(Exception ex)//Swallow.
                {
                    // An exception from a formatter or a conversion drops only that row. The
                    // message is read into a local, and nothing is logged.
                    string exo = ex.Message;
                }
			}
            if (lstviewItems.Count > 0)
            {
                // AddRange runs only when at least one row survived. An empty result leaves the
                // cleared list empty.
                listView1.Items.AddRange(lstviewItems.ToArray());
            }
			listView1.EndUpdate();
		}
		#endregion

		#region Events 

		private void tsbtnClose_Click(object sender, System.EventArgs e)
		{
			// Raised only when there are subscribers; with none, the click has no effect.
			if (InventarDetailsClosed != null)
				InventarDetailsClosed(this, EventArgs.Empty);
		}

		private void datetime_von_ValueChanged(object sender, System.EventArgs e)
		{
            // Shared by both pickers. The list reloads only when Von is strictly earlier than Bis,
            // so equal dates, or a Von after Bis, leave the list as it was. Example: setting Von
            // to today while Bis is also today does not reload.
            if (datetime_von.Datum < datetime_Bis.Datum)
           	    refresh_View(m_InventarId);
		}

        private void checkBox1_Clicked(object sender, System.EventArgs e)
        {
            // Both view menu items call this handler. Each click flips both check marks, so
            // starting from checkBox1 checked and checkBox2 unchecked, exactly one stays checked;
            // ShowGroups follows checkBox1.
            checkBox1.Checked = !checkBox1.Checked;
            checkBox2.Checked = !checkBox2.Checked;
            this.listView1.ShowGroups = checkBox1.Checked;
            // The history is queried again even though only the grouping changed.
            refresh_View(m_InventarId);
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every selection change reloads. Choosing the empty entry makes refresh_View run
            // unfiltered.
            refresh_View(m_InventarId);
        }
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Clearing the selection makes refresh_View take the unfiltered path.
            this.comboBox1.SelectedItem = null;
            refresh_View(m_InventarId);
        }


		#endregion
	}
}
