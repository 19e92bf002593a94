/*
 * Shows the change history of one person within a date range in a ListView, with an optional
 * filter on a single field name. refresh_View stores the person and loads a history DataTable
 * through GlobalData.personalDB. bindData then turns each row into a line of time, user, a German
 * description and an optional remark. The description and the group come from the one getSubItem
 * method picked by the row's Tabelle value. The inventory transfer methods also put the inventory
 * id into the item's Tag, which a double-click uses to open inventory details through
 * GlobalData.Host. The date pickers, the filter combo box and the grouping menu all reload by
 * calling refresh_View again with the stored person.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using GarbeRa;
using ZenraVo.CTR;
using EvriRo.Forms.P_Details;
using EvriRo.Properties;

namespace EvriRo.Forms.P_Details {
    public partial class PersonalHistorie : UserControl {

        /// <summary>
        /// Signature for InventarDetailsClosed, which tsbtnClose_Click raises with this control as
        /// sender.
        /// </summary>
        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);
        public event InventarDetailClosedEventHandler InventarDetailsClosed;

        /// <summary>
        /// History rows of the last load. refresh_View replaces them, and both bindData and
        /// fillComboBox read them, so the field stays null until the first refresh_View.
        /// </summary>
        DataTable tblData = null;

        /// <summary>
        /// Person last passed to refresh_View. The control handlers reload with it, and
        /// datetime_von_ValueChanged skips reloading while it is null.
        /// </summary>
        Personal Personal; // Das aktuelle Personal

        /// <summary>
        /// Used by the inventory transfer formatters to read historic and current inventory names
        /// and numbers.
        /// </summary>
        InventarDB invDB; // Für die Detailanzeige

        /// <summary>
        /// Start and end of the date range that both history queries receive. Both pickers raise
        /// OnDatumChanged into the same handler.
        /// </summary>
        HudToolsStrip_Datetime datetime_von;
        HudToolsStrip_Datetime datetime_Bis;

        /// <summary>
        /// Erzeugt einen neuen Steuerelement
        /// </summary>
        public PersonalHistorie() {
            // The designer controls must exist before the range pickers are appended after them
            // and before the column widths are read below.
            InitializeComponent();

            ToolStripLabel newToolStripLabel = new ToolStripLabel("Von : ");
            this.toolStrip1.Items.Add(newToolStripLabel);

            // The range controls go after the designer's items, so they appear as label, picker,
            // separator, label, picker after the filter box.
            datetime_von = new HudToolsStrip_Datetime();
            this.datetime_von.Name = "datetime_von";
            this.datetime_von.OnDatumChanged += new EventHandler(datetime_von_ValueChanged);
            this.toolStrip1.Items.Add(datetime_von);
            
            ToolStripSeparator newSeparator = new ToolStripSeparator();
            this.toolStrip1.Items.Add(newSeparator);
            
            ToolStripLabel newToolStripLabel2 = new ToolStripLabel("Bis : ");
            this.toolStrip1.Items.Add(newToolStripLabel2);

            datetime_Bis = new HudToolsStrip_Datetime();
            this.datetime_Bis.Name = "datetime_Bis";
            // The end picker reuses the start picker's handler, so a change in either one goes
            // through the same von-before-Bis check.
            this.datetime_Bis.OnDatumChanged += new EventHandler(datetime_von_ValueChanged);
            this.toolStrip1.Items.Add(datetime_Bis);

            // Gives the last column (Bemerkung) whatever width the first three leave. With the
            // designer values 775 - (120 + 140 + 431) that is 84.
            listView1.Columns[3].Width = listView1.Width - (listView1.Columns[0].Width + listView1.Columns[1].Width + listView1.Columns[2].Width);

            // The default range covers the 90 days before today. The handler wired above does
            // nothing yet, because Personal is still null.
            datetime_von.Datum = DateTime.Today.AddDays(-90);
            datetime_Bis.Datum = DateTime.Today;

            // Reads GlobalData.DAL and GlobalData.UserRights at construction time.
            invDB = new InventarDB(GlobalData.DAL, GlobalData.UserRights);
        }

        /// <summary>
        /// Reads tblData, so it must run after a load. refresh_View calls it only on an unfiltered
        /// load while the list holds at most one entry.
        /// </summary>
        public void fillComboBox() {

            // Fill combo box with all field titles
            // Füllt die Combobox mit allen Feldtiteln
            DataRow[] tblFields = tblData.Select("Tabelle = 'pTBL_PERSONAL_DATEN' OR Tabelle = 'TBL_PERSONAL'", "Spalte ASC");
            
            // Clearing drops the previous field names. The blank first entry stands for no filter,
            // since refresh_View treats an empty Text as unfiltered.
            comboBox1.Items.Clear();
            comboBox1.SelectedItem = null;
            comboBox1.Items.Add("");

            // Rows with a DBNull or empty Spalte are skipped, and Contains drops duplicates. With
            // the rows sorted by Spalte, each field name appears once, in ascending order after
            // the blank entry.
            foreach (DataRow row in tblFields) {
                if (row["Spalte"] != DBNull.Value && row["Spalte"].ToString().Length > 0) {
                    string spalte = row["Spalte"].ToString();
                    if (!comboBox1.Items.Contains(spalte))
                        comboBox1.Items.Add(spalte);
                }
            }
        }

        /// <summary>
        /// Describes a document row and files it in the Dokumente group. Aktion "I" reads NeuerWert
        /// as the document name. Every other Aktion is reported as a deletion, with AlterWert as
        /// the name and NeuerWert as the file it pointed to. A DBNull value keeps the "---"
        /// placeholder.
        /// </summary>
        private ListViewItem.ListViewSubItem getSubItem_pTBL_DOKUMENTE(DataRow pRow, ListViewItem item) {

            item.Group = listView1.Groups["Dokumente"];

            string name = "---";
            string file = "---";

            if (pRow["Aktion"].ToString().Equals("I")) {
                if (pRow["NeuerWert"] != DBNull.Value) {
                    name = pRow["NeuerWert"].ToString();
                }

                string rt = "Ein Dokument mit Namen '" + name + "' wurde angefügt.";
                return new ListViewItem.ListViewSubItem(item, rt);
            } else {
                if (pRow["AlterWert"] != DBNull.Value) {
                    name = pRow["AlterWert"].ToString();
                }
                if (pRow["NeuerWert"] != DBNull.Value) {
                    file = pRow["NeuerWert"].ToString();
                }

                string rt = "Ein Dokument mit Namen '" + name + "' wurde gelöscht. Es wurde zuletzt auf die Datei  '" + file + "' verwiesen.";
                return new ListViewItem.ListViewSubItem(item, rt);
            }
        }

        /// <summary>
        /// Erzeugt aus einer Historienzeile einen Subitem für die INVEntarverschiebung in einer Personaldetailansicht.
        /// </summary>
        /// <param name="pRow">Die Historie Zeile</param>
        /// <param name="item">Das dazugehörige ListViewItem</param>
        /// <returns>Ein formatierten Subitem für die Anzeige in der Personaldetailanschicht in der Spalte 'Vorgang'</returns>
        private ListViewItem.ListViewSubItem getSubItem_TBL_INVENTAR_PERSONAL(DataRow pRow, ListViewItem item) {

            // Only Aktion "SWPP" produces a description. Any other action returns "---" and leaves
            // Group and Tag unset.
            if (pRow["Aktion"].ToString().Equals("SWPP")) {
                // Standortverschiebung
                item.Group = listView1.Groups["Standortwechsel"];
                // Spalte carries the moved quantity. Dots become commas before Convert.ToDecimal
                // parses with the current culture, so "2.5" turns into "2,5" and reads as 2.5 only
                // where the comma is the decimal separator.
                decimal menge = Convert.ToDecimal(pRow["Spalte"].ToString().Replace(".", ","));

                // AlterWert and NeuerWert are semicolon lists of id, name and quantity. Fewer than
                // three parts makes the indexing below throw IndexOutOfRangeException, which this
                // method does not catch.
                string[] alterWert = pRow["AlterWert"].ToString().Split(';');
                string[] neuerWert = pRow["NeuerWert"].ToString().Split(';');

                // PK holds the inventory id. Storing it in Tag lets listView1_DoubleClick open
                // that inventory.
                string id_inventar = pRow["PK"].ToString();
                item.Tag = id_inventar;

                // Asks for the name the inventory had at the row's timestamp TS. A null result
                // sends the code to the current record instead.
                string strBezeichnung = invDB.getHistorischenWert(Convert.ToInt32(id_inventar), Convert.ToDateTime(pRow["TS"].ToString()), "NeuerWert", "Bezeichnung");
                string strNummer = "";
                string strAlt_ID_PERS;
                string strAlt_PERS_BEZ;
                string strAlt_MENGE;
                string strNeu_ID_PERS;
                string strNeu_PERS_BEZ;
                string strNeu_MENGE;
                
                // The label is the current name plus the number in parentheses, or a placeholder
                // when getInventar returns null. With name "Bohrmaschine" and number "4711" the
                // label becomes "Bohrmaschine (4711)". An empty number adds nothing.
                if (strBezeichnung == null) {
                    // Altbestand + fallback
                    ZenraVo.BLL.Inventar inv = invDB.getInventar(Convert.ToInt32(id_inventar));
                    if (inv != null) {
                        strBezeichnung = inv.Bezeichnung;
                        strNummer = inv.Nummer;
                        if (!String.IsNullOrEmpty(strNummer)) {
                            strBezeichnung += " (" + strNummer + ")";
                        }
                    } else {
                        strBezeichnung = " - gelöschtes Inventar - ";
                    }
                } else {
                    // With a historic name, the number is also taken at the same timestamp, so
                    // both parts of the label describe the same moment.
                    strNummer = invDB.getHistorischenWert(Convert.ToInt32(id_inventar), Convert.ToDateTime(pRow["TS"].ToString()), "NeuerWert", "Inventarnummer"); // strNummer
                    if (!String.IsNullOrEmpty(strNummer)) {
                        strBezeichnung += " (" + strNummer + ")";
                    }
                }

                // Only index 1 of each list, the name, reaches the text. The quantity shown comes
                // from Spalte, not from index 2.
                strAlt_ID_PERS = alterWert[0];
                strAlt_PERS_BEZ = alterWert[1];
                strAlt_MENGE = alterWert[2];

                strNeu_ID_PERS = neuerWert[0];
                strNeu_PERS_BEZ = neuerWert[1];
                strNeu_MENGE = neuerWert[2];

                item.Group = listView1.Groups["Standortwechsel"];
                string rt1 = "Standortwechsel bei Inventar '" + strBezeichnung + "' von Personal '" + strAlt_PERS_BEZ + "' nach Personal '" + strNeu_PERS_BEZ + "' mit der Menge '" + menge + "' ";
                return new ListViewItem.ListViewSubItem(item, rt1);
            }

            return new ListViewItem.ListViewSubItem(item, "---");
        }


        /// <summary>
        /// Erzeugt aus einer Historienzeile einen Subitem für die Stand.
        /// </summary>
        /// <param name="pRow">Die Historie Zeile</param>
        /// <param name="item">Das dazugehörige ListViewItem</param>
        /// <returns>Ein formatierten Subitem für die Anzeige in der Personaldetailanschicht in der Spalte 'Vorgang'</returns>
        private ListViewItem.ListViewSubItem getSubItem_TBL_INVENTAR_STANDORTE(DataRow pRow, ListViewItem item) {
            // Handles moves between a person and a location. "SWPS" goes from a person to a
            // location, and "SWSP" from a location to a person. Both build the inventory label the
            // same way getSubItem_TBL_INVENTAR_PERSONAL does. Other actions return "---" without a
            // group or Tag.
            if (pRow["Aktion"].ToString().Equals("SWPS")) {
                // Standortverschiebung NACH Standort
                decimal menge = Convert.ToDecimal(pRow["Spalte"].ToString().Replace(".", ","));

                // As with SWPP, both value lists need at least three semicolon parts, or the
                // indexing below throws.
                string[] alterWert = pRow["AlterWert"].ToString().Split(';');
                string[] neuerWert = pRow["NeuerWert"].ToString().Split(';');

                string id_inventar = pRow["PK"].ToString();
                item.Tag = id_inventar;

                string strBezeichnung = invDB.getHistorischenWert(Convert.ToInt32(id_inventar), Convert.ToDateTime(pRow["TS"].ToString()), "NeuerWert", "Bezeichnung");
                string strNummer = "";
                string strAlt_ID_PERS;
                string strAlt_PERS_BEZ;
                string strAlt_MENGE;
                string strNeu_ID_PERS;
                string strNeu_PERS_BEZ;
                string strNeu_MENGE;

                if (strBezeichnung == null) {
                    // Altbestand + fallback
                    ZenraVo.BLL.Inventar inv = invDB.getInventar(Convert.ToInt32(id_inventar));
                    if (inv != null) {
                        strBezeichnung = inv.Bezeichnung;
                        strNummer = inv.Nummer;
                        if (!String.IsNullOrEmpty(strNummer)) {
                            strBezeichnung += " (" + strNummer + ")";
                        }
                    } else {
                        strBezeichnung = " - gelöschtes Inventar - ";
                    }
                } else {
                    strNummer = invDB.getHistorischenWert(Convert.ToInt32(id_inventar), Convert.ToDateTime(pRow["TS"].ToString()), "NeuerWert", "Inventarnummer");
                    if (!String.IsNullOrEmpty(strNummer)){
                        strBezeichnung += " (" + strNummer + ")";
                    }
                }

                strAlt_ID_PERS = alterWert[0];
                strAlt_PERS_BEZ = alterWert[1];
                strAlt_MENGE = alterWert[2];

                strNeu_ID_PERS = neuerWert[0];
                strNeu_PERS_BEZ = neuerWert[1];
                strNeu_MENGE = neuerWert[2];

                item.Group = listView1.Groups["Standortwechsel"];
                // In this direction the text shows index 1 of AlterWert as the person and index 1
                // of NeuerWert as the location.
                string rt1 = "Standortwechsel bei Inventar '" + strBezeichnung + "' von Personal :'" + strAlt_PERS_BEZ + "' nach Standort '" + strNeu_PERS_BEZ + "' mit der Menge '" + menge + "' ";
                return new ListViewItem.ListViewSubItem(item, rt1);
            } else if (pRow["Aktion"].ToString().Equals("SWSP")) {
                // Standortverschiebung VON Standort
                decimal menge = Convert.ToDecimal(pRow["Spalte"].ToString().Replace(".", ","));

                // Reverse direction: index 1 of AlterWert is named as the location and index 1 of
                // NeuerWert as the receiving person. The quantity again comes from Spalte.
                string[] alterWert = pRow["AlterWert"].ToString().Split(';');
                string[] neuerWert = pRow["NeuerWert"].ToString().Split(';');

                string id_inventar = pRow["PK"].ToString();
                item.Tag = id_inventar;

                string strBezeichnung = invDB.getHistorischenWert(Convert.ToInt32(id_inventar), Convert.ToDateTime(pRow["TS"].ToString()), "NeuerWert", "Bezeichnung");
                string strNummer = "";
                string strAlt_ID_PERS;
                string strAlt_PERS_BEZ;
                string strAlt_MENGE;
                string strNeu_ID_PERS;
                string strNeu_PERS_BEZ;
                string strNeu_MENGE;

                if (strBezeichnung == null) {
                    // Altbestand + fallback
                    ZenraVo.BLL.Inventar inv = invDB.getInventar(Convert.ToInt32(id_inventar));
                    if (inv != null) {
                        strBezeichnung = inv.Bezeichnung;
                        strNummer = inv.Nummer;
                        if (!String.IsNullOrEmpty(strNummer)) {
                            strBezeichnung += " (" + strNummer + ")";
                        }
                    } else {
                        strBezeichnung = " - gelöschtes Inventar - ";
                    }
                } else {
                    strNummer = invDB.getHistorischenWert(Convert.ToInt32(id_inventar), Convert.ToDateTime(pRow["TS"].ToString()), "NeuerWert", "Inventarnummer");
                    if (!String.IsNullOrEmpty(strNummer)) {
                        strBezeichnung += " (" + strNummer + ")";
                    }
                }

                strAlt_ID_PERS = alterWert[0];
                strAlt_PERS_BEZ = alterWert[1];
                strAlt_MENGE = alterWert[2];

                strNeu_ID_PERS = neuerWert[0];
                strNeu_PERS_BEZ = neuerWert[1];
                strNeu_MENGE = neuerWert[2];

                item.Group = listView1.Groups["Standortwechsel"];
                string rt1 = "Standortwechsel bei Inventar '" + strBezeichnung + "' von Standort :'" + strAlt_PERS_BEZ + "' zu Personal '" + strNeu_PERS_BEZ + "' mit der Menge '" + menge + "' ";
                return new ListViewItem.ListViewSubItem(item, rt1);
            }

            return new ListViewItem.ListViewSubItem(item, "---");
        }

        /// <summary>
        /// Erzeugt aus einer Historienzeile einen Subitem für die Personallehrgänge
        /// </summary>
        /// <param name="pRow">Die Historie Zeile</param>
        /// <param name="item">Das dazugehörige ListViewItem</param>
        /// <returns>Ein formatierten Subitem für die Anzeige in der Personaldetailanschicht in der Spalte 'Vorgang'</returns>
        private ListViewItem.ListViewSubItem getSubitem_TBL_PERSONAL_LEHRGAENGE(DataRow pRow, ListViewItem item) {
            // Course rows go into the Personallehrgänge group even when the Aktion matches no case
            // and the text stays empty.
            item.Group = listView1.Groups["Personallehrgänge"];

            string rt = "";
            string newName = "";
            string oldWert = "";
            string feldname = "";

            // "I" reads NeuerWert as the course name. "U" reads AlterWert as the changed field
            // name and NeuerWert as its new value, with Spalte as the course. "D" reads AlterWert
            // as the course name.
            switch (pRow["Aktion"].ToString()) {
                case "I":
                    //INSERT
                    if (pRow["NeuerWert"] != DBNull.Value) {
                        newName = pRow["NeuerWert"].ToString();
                        rt = "Der Lehrgang '" + newName + "' wurde abgeschlossen";
                    } else
                        rt = "Ein Lehrgang wurde abgeschlossen";
                    break;

                case "U":
                    //UPDATE
                    if (pRow["AlterWert"] != DBNull.Value && pRow["NeuerWert"] != DBNull.Value) {
                        feldname = pRow["AlterWert"].ToString();
                        oldWert = pRow["NeuerWert"].ToString();

                        // For Datum the new value must parse with Convert.ToDateTime and is shown
                        // as a short date. An unparsable value throws a FormatException out of
                        // this method.
                        if (feldname == "Datum")
                            rt = "Bei dem Lehrgang '" + pRow["Spalte"].ToString() + "' wurde der Wert '" + pRow["AlterWert"] + "' auf " + Convert.ToDateTime(oldWert.ToString()).ToShortDateString() + " verändert.";
                        else if (feldname == "Ergebnis")
	                    {
                            // For Ergebnis the value "1" is shown as passed and any other value as
                            // not passed.
                            if (pRow["NeuerWert"].ToString() == "1")
	                        {
                                rt = "Bei dem Lehrgang '" + pRow["Spalte"].ToString() + "' wurde der Wert '" + pRow["AlterWert"] + "' auf 'Erfolgreich abgeschlossen' verändert."; 
	                        }
                            else
                         	{
                                rt = "Bei dem Lehrgang '" + pRow["Spalte"].ToString() + "' wurde der Wert '" + pRow["AlterWert"] + "' auf 'Nicht erfolgreich abgeschlossen' verändert."; 
	                        }
	                    }
                        else {
                            rt = "Bei dem Lehrgang '" + pRow["Spalte"].ToString() + "' wurde der Wert '" + pRow["AlterWert"] + "' auf " + oldWert + " verändert.";
                        }
                    } else
                        rt = "Der Lehrgang '" + pRow["Spalte"].ToString() + "' wurde verändert.";
		            break;

                case "D":
                    //DELETE
                    if (pRow["AlterWert"] != DBNull.Value) {
                        rt = "Der Lehrgang " + pRow["AlterWert"].ToString() + " wurde entfernt";
                    } else
                        rt = "Ein Lehrgang wurde entfernt";
                    break;

                default:
                    break;
            }

            return new ListViewItem.ListViewSubItem(item, rt);
        }

        /// <summary>
        /// Erzeugt aus einer Historienzeile einen Subitem für die Personalqualifikationen
        /// </summary>
        /// <param name="pRow">Die Historie Zeile</param>
        /// <param name="item">Das dazugehörige ListViewItem</param>
        /// <returns>Ein formatierten Subitem für die Anzeige in der Personaldetailanschicht in der Spalte 'Vorgang'</returns>
        private ListViewItem.ListViewSubItem getSubItem_TBL_PERSONAL_QUALIFIKATIONEN(DataRow pRow, ListViewItem item) {
            // Qualification rows follow the course layout. An insert uses NeuerWert as the name,
            // an update uses AlterWert as the field and NeuerWert as the new value, and a delete
            // uses AlterWert as the name.
            item.Group = listView1.Groups["Personalqualifikationen"];

            string leer = "---";
            string str_Feldname = null;
            string str_old_Wert = null;
            string str_new_Wert = null;
            string rt = "";

            switch (pRow["Aktion"].ToString()) {
                case "I":
                    // Qualifikation wurde erworben
                    if (pRow["NeuerWert"] != DBNull.Value) {
                        str_new_Wert = pRow["NeuerWert"].ToString();

                        rt = "Die Qualifikation '" + str_new_Wert + "' wurde erworben";
                    } else
                        rt = "Eine Qualifikation wurde erworben";
                    break;

                case "U":
                    // Qualifikation wurde verändert
                    if (pRow["AlterWert"] != DBNull.Value && pRow["NeuerWert"] != DBNull.Value) {
                        str_Feldname = pRow["AlterWert"].ToString();
                        str_old_Wert = pRow["NeuerWert"].ToString();

                        rt = "Bei der Qualifikation '" + pRow["Spalte"].ToString() + "' wurde der Wert '" + pRow["AlterWert"] + "' auf " + str_old_Wert + " verändert.";
                    } else
                        rt = "Die Qualifikation '" + pRow["Spalte"].ToString() + "' wurde verändert.";
                    break;

                // There is no DBNull check here. DBNull.ToString returns an empty string, so a
                // missing name prints as ''.
                case "D":
                    // Qualifikation wurde entfernt
                    rt = "Die Qualifikation '" + pRow["AlterWert"].ToString() + "' wurde entfernt.";
                    break;

                // Unknown actions leave rt empty, which gives a blank Vorgang cell.
                default:
                    break;
            }

            return new ListViewItem.ListViewSubItem(item, rt);
        }

        /// <summary>
        /// Erzeugt aus einer Historienzeile einen Subitem für das Personal
        /// </summary>
        /// <param name="pRow">Die Historie Zeile</param>
        /// <param name="item">Das dazugehörige ListViewItem</param>
        /// <returns>Ein formatierten Subitem für die Anzeige in der Personaldetailanschicht in der Spalte 'Vorgang'</returns>
        private ListViewItem.ListViewSubItem getSubItem_TBL_PERSONAL(DataRow pRow, ListViewItem item) {
            // Reports changes to core person fields in the Personaldetails group. Every switch
            // case copies Spalte into str_Feldname and puts "---" in place of a DBNull old or new
            // value, so the named cases and the default branch give the same values.
            item.Group = listView1.Groups["Personaldetails"];

            string leer = "---";
            string str_Feldname = null;
            string str_old_Wert = null;
            string str_new_Wert = null;

            switch (pRow["Spalte"].ToString()) {
                case "Personalnummer":
                    str_Feldname = "Personalnummer";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Anrede":
                    str_Feldname = "Anrede";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Vorname":
                    str_Feldname = "Vorname";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Nachname":
                    str_Feldname = "Nachname";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Geschlecht":
                    str_Feldname = "Geschlecht";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Geburtsdatum":
                    str_Feldname = "Geburtsdatum";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Geburtsort":
                    str_Feldname = "Geburtsort";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Familienstand":
                    str_Feldname = "Familienstand";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Eintrittsdatum":
                    str_Feldname = "Eintrittsdatum";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                case "Austrittsdatum":
                    str_Feldname = "Austrittsdatum";
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
                default:
                    str_Feldname = pRow["Spalte"].ToString();
                    if (pRow["NeuerWert"] != DBNull.Value)
                        str_new_Wert = pRow["NeuerWert"].ToString();
                    else
                        str_new_Wert = leer;
                    if (pRow["AlterWert"] != DBNull.Value)
                        str_old_Wert = pRow["AlterWert"].ToString();
                    else
                        str_old_Wert = leer;
                    break;
            }

            // The Aktion suffix picks the sentence: "IP" creation, "I" insert, "U" update, "D"
            // reset, "DP" deletion. "IP" and "DP" end in P, so the single-letter checks don't
            // catch them. For example, Aktion "U", Spalte "Vorname", AlterWert DBNull and
            // NeuerWert "Anna" give "Feld 'Vorname' wurde von '---' auf 'Anna' geändert."
            if (pRow["Aktion"].ToString().EndsWith("IP")) {
                // Personalneuanlage
                if (pRow["NeuerWert"] != null) {
                    return new ListViewItem.ListViewSubItem(item, "Personal '" + pRow["NeuerWert"].ToString() + "' wurde angelegt");
                } else {
                    return new ListViewItem.ListViewSubItem(item, "Personal wurde angelegt");
                }
            } else if (pRow["Aktion"].ToString().EndsWith("I")) // I steht für insert
                return new ListViewItem.ListViewSubItem(item, "Feld '" + str_Feldname + "' wurde mit '" + str_new_Wert + "' angegeben.");
            else if (pRow["Aktion"].ToString().EndsWith("U")) // U steht für Update
                return new ListViewItem.ListViewSubItem(item, "Feld '" + str_Feldname + "' wurde von '" + str_old_Wert + "' auf '" + str_new_Wert + "' geändert.");
            else if (pRow["Aktion"].ToString().EndsWith("D")) // D steht für Delete
                return new ListViewItem.ListViewSubItem(item, "Feld '" + str_Feldname + "' wurde von '" + str_old_Wert + "' zurückgesetzt.");
            else if (pRow["Aktion"].ToString().EndsWith("DP")) {
                //personalwerte gelöscht
                if (pRow["AlterWert"] != null) {
                    return new ListViewItem.ListViewSubItem(item, "Personal " + pRow["AlterWert"].ToString() + " wurde gelöscht");
                } else {
                    return new ListViewItem.ListViewSubItem(item, "Personal wurde gelöscht");
                }
            } else
                return new ListViewItem.ListViewSubItem(item, "[Fehler:] Historienaktion konnte nicht aufgelöst werden.");
        }

        /// <summary>
        /// Reports changes to the extra person data fields in the Personaldetails group. Booleans
        /// stored as "True"/"False" show as "ja"/"nein". A field whose name starts with "Kontakt"
        /// holds a contact id, which GlobalData.personalDB.getKontakt resolves to "Anrede Vorname
        /// Nachname".
        /// </summary>
        private ListViewItem.ListViewSubItem getSubItem_TBL_PERSONAL_DATEN(DataRow pRow, ListViewItem item) {
            item.Group = listView1.Groups["Personaldetails"];

            string str_Feldname = null;
            string str_old_Wert = null;
            string str_new_Wert = null;
            string rt = "";

            // Aktion is tested by suffix in the order I, U, D. Any other action yields "---".
            if (pRow["Aktion"].ToString().EndsWith("I")) {
                str_Feldname = pRow["Spalte"].ToString();
                str_new_Wert = pRow["NeuerWert"].ToString();

                if (str_new_Wert.ToString() == "True")
                    str_new_Wert = "ja";
                else if (str_new_Wert.ToString() == "False")
                    str_new_Wert = "nein";

                if (!str_Feldname.StartsWith("Kontakt")) {
                    rt = "Feld '" + str_Feldname + "' wurde angegeben: '" + str_new_Wert + "'.";
                } else {
                    try {
                        // Substring(8) drops the first eight characters, so "Kontakt_Arzt" becomes
                        // "Arzt". A name shorter than eight characters throws and lands in the
                        // catch below.
                        str_Feldname = str_Feldname.Substring(8);
                        // A value that is not an integer makes Convert.ToInt32 throw, and the
                        // catch turns that into the plain-id text.
                        DataRow dr = GlobalData.personalDB.getKontakt(Convert.ToInt32(str_new_Wert));
                        string name = dr["Anrede"].ToString() + " " + dr["Vorname"].ToString() + " " + dr["Nachname"].ToString();
                        rt = "Feld '" + str_Feldname + "' wurde angegeben: '" + name + "'.";
                    } catch (Exception ex) {
                        // On any failure, the error goes to GarbeRaHandler and the line
                        // falls back to the raw id. str_Feldname keeps whatever Substring already
                        // made of it.
                        GarbeRa.GarbeRa e = new GarbeRa.GarbeRa("Feld '" + str_Feldname + "' wurde angegeben: '" + str_new_Wert + "'." + ex.Message, 0, ex);
                        if (str_Feldname != null)
                            e.Data.Add("feldname", str_Feldname);
                        e.Data.Add("wert", str_new_Wert);
                        new GarbeRa.GarbeRaHandler().Handle(e);

                        rt = "Feld '" + str_Feldname + "' wurde angegeben: '" + str_new_Wert + "'.";
                    }
                }
                return new ListViewItem.ListViewSubItem(item, rt);
            } else if (pRow["Aktion"].ToString().EndsWith("U")) {
                str_old_Wert = pRow["AlterWert"].ToString();
                if (str_old_Wert.ToString() == "True")
                    str_old_Wert = "ja";
                else if (str_old_Wert.ToString() == "False")
                    str_old_Wert = "nein";


                str_Feldname = pRow["Spalte"].ToString();
                str_new_Wert = pRow["NeuerWert"].ToString();

                if (str_new_Wert.ToString() == "True")
                    str_new_Wert = "ja";
                else if (str_new_Wert.ToString() == "False")
                    str_new_Wert = "nein";

                if (!str_Feldname.StartsWith("Kontakt")) {
                    rt = "Feld '" + str_Feldname + "' wurde von '" + str_old_Wert + "' auf '" + str_new_Wert + "' geändert.";
                } else {
                    try {
                        // Both the old and the new value are resolved. If either lookup fails, the
                        // whole line falls back to the raw ids.
                        str_Feldname = str_Feldname.Substring(8);
                        DataRow dr = GlobalData.personalDB.getKontakt(Convert.ToInt32(str_old_Wert));
                        string old = dr["Anrede"].ToString() + " " + dr["Vorname"].ToString() + " " + dr["Nachname"].ToString();
                        DataRow dr2 = GlobalData.personalDB.getKontakt(Convert.ToInt32(str_new_Wert));
                        string neu = dr2["Anrede"].ToString() + " " + dr2["Vorname"].ToString() + " " + dr2["Nachname"].ToString();
                        rt = "Feld '" + str_Feldname + "' wurde von '" + old + "' auf '" + neu + "' geändert.";
                    } catch (Exception ex) {
                        // Same fallback as in the insert branch. Here the field name goes under
                        // the key "feld" instead of "feldname".
                        GarbeRa.GarbeRa e = new GarbeRa.GarbeRa("Feld '" + str_Feldname + "' wurde von '" + str_old_Wert + "' auf '" + str_new_Wert + "' geändert." + ex.Message, 0, ex);
                        if (str_Feldname != null)
                            e.Data.Add("feld", str_Feldname);
                        e.Data.Add("wert", str_new_Wert);
                        new GarbeRa.GarbeRaHandler().Handle(e);

                        rt = "Feld '" + str_Feldname + "' wurde von '" + str_old_Wert + "' auf '" + str_new_Wert + "' geändert.";
                    }
                }
                return new ListViewItem.ListViewSubItem(item,rt);
            } else if (pRow["Aktion"].ToString().EndsWith("D")) {
                str_Feldname = pRow["Spalte"].ToString();

                try {
                    // Deletions only cut the prefix. The old value is read, but the text names
                    // just the field.
                    if (str_Feldname.StartsWith("Kontakt")) {
                        str_Feldname = str_Feldname.Substring(8);
                    }
                } catch (Exception ex) {
                    GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (str_Feldname != null)
                        e.Data.Add("feldname", str_Feldname);
                    new GarbeRa.GarbeRaHandler().Handle(e);
                }

                str_old_Wert = pRow["AlterWert"].ToString();

                rt = "Feld '" + str_Feldname + "' wurde zurückgesetzt.";
                return new ListViewItem.ListViewSubItem(item, rt);
            } else
                return new ListViewItem.ListViewSubItem(item, "---");
        }

        /// <summary>
        /// Erzeugt aus einer Historienzeile einen Subitem für das Personal
        /// </summary>
        /// <param name="pRow">Die Historie Zeile</param>
        /// <param name="item">Das dazugehörige ListViewItem</param>
        /// <returns>Ein formatierten Subitem für die Anzeige in der Personaldetailanschicht in der Spalte 'Vorgang'</returns>
        private ListViewItem.ListViewSubItem getSubitem_TBL_PERSONAL_GRUPPEN(DataRow pRow, ListViewItem item) {
            // Group membership rows: Spalte carries the group name, "I" means joined and "D" means
            // left. Any other action gives an empty text.
            item.Group = listView1.Groups["Personaldetails"];

            string rt = "";
            switch (pRow["Aktion"].ToString()) {
                case "I":
                    //INSERT
                    if (pRow["Spalte"] != DBNull.Value) {
                        rt = "Ist jetzt Mitglied der Gruppe '" + pRow["Spalte"].ToString() + "'";
                    } else
                        rt = "Ist jetzt Mitglied einer neuen Gruppe";
                    break;
                case "D":
                    //DELETE
                    if (pRow["Spalte"] != DBNull.Value) {
                        rt = "Die Mitgliedschaft in der Gruppe '" + pRow["Spalte"].ToString() + "' wurde beendet";
                    } else
                        rt = "Mitgliedschaft einer Gruppe wurde beendet";
                    break;
                default:
                    break;
            }

            return new ListViewItem.ListViewSubItem(item, rt);
        }



        /// <summary>
        /// Führt eine Aktualisierung der auszugebenden Daten durch
        /// </summary>
        /// <param name="pPersonal">Das anzuzeigende Personal</param>
        public void refresh_View(Personal pPersonal) {
            // The person is stored first, because the filter, date and grouping handlers reload
            // with this value. Personal.ID is read directly, so pPersonal must not be null.
            Personal = pPersonal;

            // An empty Text or no selection means no field filter. Otherwise the chosen field name
            // goes to the query as the search field. Both queries use the von and Bis dates.
            if (comboBox1.Text == "" || comboBox1.SelectedItem == null) {
                // Keine Filterung für das Feld
                tblData = GlobalData.personalDB.getPersonalHistorie_mitDatum(Personal.ID, datetime_von.Datum, datetime_Bis.Datum);
                // The combo box is refilled only while it holds at most the blank entry. Field
                // names from the first unfiltered load therefore stay for later reloads, even
                // after the date range changes.
                if (comboBox1.Items.Count <= 1)
                    fillComboBox();
            } else {
                tblData = GlobalData.personalDB.getPersonalHistorie_mitDatum_UndSuchfeld(Personal.ID, datetime_von.Datum, datetime_Bis.Datum, comboBox1.Text);
            }


            //Verbinden und anzeigen
            bindData();
        }

        /// <summary>
        /// Shared by both date pickers. It reloads only once a person is set and only when the
        /// start date is strictly before the end date, so equal dates, or a start after the end,
        /// leave the old list showing.
        /// </summary>
        private void datetime_von_ValueChanged(object sender, EventArgs e) {
            if (Personal != null) {
                if (datetime_von.Datum < datetime_Bis.Datum)
                    refresh_View(Personal);
            }
        }

        /// <summary>
        /// Bindet die Daten anhand der Historie.
        /// </summary>
        private void bindData() {
            // The list is emptied and rebuilt from tblData on every call, so nothing from the
            // previous load remains.
            listView1.Items.Clear();

            foreach (DataRow row in tblData.Rows) {
                // Cells are filled in header order: TS as text under Datum, then Benutzer, then
                // the Vorgang text, then Bemerkung.
                ListViewItem item = new ListViewItem(row["TS"].ToString());
                item.SubItems.Add(row["Benutzer"].ToString());

                // Tabelle picks the formatter. A row from any other table gets no Vorgang subitem
                // and no group.
                if (row["Tabelle"].ToString().Equals("pTBL_PERSONAL_DATEN")) {
                    item.SubItems.Add(getSubItem_TBL_PERSONAL_DATEN(row, item));
                } else if (row["Tabelle"].ToString().Equals("TBL_INVENTAR_STANDORTE")) { //Standortverschiebung findet statt
                    item.SubItems.Add(getSubItem_TBL_INVENTAR_STANDORTE(row, item));
                } else if (row["Tabelle"].ToString().Equals("TBL_INVENTAR_PERSONAL")) { //Personalverschiebung findet statt
                    item.SubItems.Add(getSubItem_TBL_INVENTAR_PERSONAL(row, item));
                } else if (row["Tabelle"].ToString().Equals("TBL_PERSONAL")) {
                    item.SubItems.Add(getSubItem_TBL_PERSONAL(row, item));
                } else if (row["Tabelle"].ToString().Equals("pTBL_PERSONAL_QUALIFIKATIONEN")) {
                    item.SubItems.Add(getSubItem_TBL_PERSONAL_QUALIFIKATIONEN(row, item));
                } else if (row["Tabelle"].ToString().Equals("pTBL_PERSONAL_GRUPPEN")) {
                    item.SubItems.Add(getSubitem_TBL_PERSONAL_GRUPPEN(row, item));
                } else if (row["Tabelle"].ToString().Equals("pTBL_PERSONAL_LEHRGAENGE")) {
                    item.SubItems.Add(getSubitem_TBL_PERSONAL_LEHRGAENGE(row, item));
                } else if (row["Tabelle"].ToString().Equals("pTBL_DOKUMENTE")) {
                    item.SubItems.Add(getSubItem_pTBL_DOKUMENTE(row, item));
                }

                // A DBNull remark adds no fourth subitem, so that cell stays empty.
                if (row["Bemerkung"] != DBNull.Value)
                    item.SubItems.Add(row["Bemerkung"].ToString());

                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Raises InventarDetailsClosed only when at least one handler is attached.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e) {
            if (InventarDetailsClosed != null)
                InventarDetailsClosed(this, EventArgs.Empty);
        }




        /// <summary>
        /// Keeps the Bemerkung column filling the remaining width, using the same formula as the
        /// constructor.
        /// </summary>
        private void PersonalHistorie_SizeChanged(object sender, EventArgs e) {
            listView1.Columns[3].Width = listView1.Width - (listView1.Columns[0].Width + listView1.Columns[1].Width + listView1.Columns[2].Width);
        }

        #region Dropdown für die Filterung

        /// <summary>
        /// Any selection, including the blank entry, triggers a full reload. The blank entry
        /// reloads without a filter.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            this.refresh_View(this.Personal);
        }

        #endregion

        /// <summary>
        /// Both menu items use this handler. Each click flips both check marks, so from the
        /// designer start (Gruppiert checked) they stay opposite. Clicking the item that is already
        /// checked still switches the view, and ShowGroups follows Gruppiert.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e) {
            this.checkBox1.Checked = !this.checkBox1.Checked;
            this.checkBox2.Checked = !this.checkBox2.Checked;
            this.listView1.ShowGroups = this.checkBox1.Checked;

            this.refresh_View(this.Personal);
        }

        /// <summary>
        /// Only items with a Tag open anything; the inventory transfer formatters set that Tag to
        /// the inventory id. Any exception from the id conversion or from
        /// GlobalData.Host.newInventarDetails is discarded, so a failed open shows no message.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e) {
            if (listView1.SelectedItems.Count > 0) {
                if (listView1.SelectedItems[0].Tag != null) {
                    string id_Inventar = listView1.SelectedItems[0].Tag.ToString();

                    try {
                        GlobalData.Host.newInventarDetails(Convert.ToInt32(id_Inventar));
                    } catch (Exception) {}
                }
            }
        }
    }
}
