/*
 * Shows the change history of one object as a grouped list. refresh_View stores the object and
 * loads history rows for the range set in two toolbar date pickers into tblData, narrowed to one
 * field when the combo box has a selection; bindData then turns each row into a list line. Each
 * row's Tabelle value picks a getSubItem_ builder, which puts the line into a list group and turns
 * the Aktion code (I, U, D) and the old and new values into a readable German sentence, looking up
 * object names, usage types or contacts where the row holds only IDs. The field combo is filled
 * once from unfiltered data and later drives filtered reloads, while date changes, the combo and
 * the group toggle all lead back to refresh_View.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZenraVo.CTR;
using System.Data;
using ZenraVo.BLL;
using GarbeRa;
using System.Globalization;

namespace ZenraVo.Forms.Objekt.Controls
{
    /// <summary>
    /// Zeigt einem Objekt verknüpften Historieneinträge an
    /// </summary>
    public partial class ObjektHistorie : UserControl
    {
        /// <summary>
        /// Holds the history rows from the last refresh_View and stays null until then;
        /// fillComboBox and bindData both read it, so either called before a first refresh_View
        /// fails.
        /// </summary>
        DataTable tblData = null;

        /// <summary>
        /// Erstellt ein neues Historien-Control-Objekt
        /// </summary>
        public ObjektHistorie()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);

            // The designer file declares the two date pickers but does not build them, so they are
            // created here and added after the designer's items, which puts them at the end of the
            // toolbar.
            datetime_von = new HudToolsStrip_Datetime();
            datetime_von.Name = "datetime_von";
            datetime_von.OnDatumChanged += datetime_von_ValueChanged;
            toolStrip1.Items.Add(datetime_von);

            ToolStripSeparator vTss = new ToolStripSeparator();
            toolStrip1.Items.Add(vTss);

            // The separator, this label and the second picker are added in order so that the
            // toolbar reads "from-date | Bis : to-date".
            ToolStripLabel lblBis = new ToolStripLabel("Bis : ");
            toolStrip1.Items.Add(lblBis);

            // Both pickers share one handler, so changing either end of the range goes through the
            // same von-before-Bis check.
            datetime_Bis = new HudToolsStrip_Datetime();
            datetime_Bis.Name = "datetime_Bis";
            datetime_Bis.OnDatumChanged += datetime_von_ValueChanged;
            toolStrip1.Items.Add(datetime_Bis);

            // 1440 minutes is one day, so -1440 * 90 minutes moves the start 90 days before today.
            // These are set after the handlers are attached; if that raises OnDatumChanged, the
            // handler returns at once because Objekt is still null.
            datetime_von.Datum = DateTime.Today.AddMinutes(-1440 * 90);
            datetime_Bis.Datum = DateTime.Today;

            // Gives the description column whatever width the first two columns leave. For
            // example, a list 600 wide with columns of 120 and 100 gets a third column of 380.
            // ObjektHistorie_SizeChanged repeats this on every resize.
            listView1.Columns[2].Width = listView1.Width - listView1.Columns[0].Width - listView1.Columns[1].Width;

            // Runs last, after the label and pickers added in code already sit on the toolbar.
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Fills the field filter from the rows now in tblData, so refresh_View must load
        /// unfiltered data before calling it. Only rows of the two object tables count, sorted by
        /// column name.
        /// </summary>
        public void fillComboBox()
        {
            DataRow[] rowCol = tblData.Select("Tabelle = 'TBL_OBJEKTE_DATEN' OR Tabelle = 'TBL_OBJEKTE'", "Spalte ASC");

            // Clears old entries and the selection first, so a refill does not keep a selection
            // pointing at a removed entry.
            comboBox1.Items.Clear();
            comboBox1.SelectedItem = null;
            // The empty first entry stands for "no filter"; refresh_View treats empty text as
            // unfiltered, and it is also why an item count of 1 means "not filled yet".
            comboBox1.Items.Add("");
            foreach (DataRow item in rowCol)
            {
                if (item["Spalte"] != DBNull.Value && item["Spalte"].ToString().Length > 0)
                {
                    string spalteBez = item["Spalte"].ToString();

                    // Shows the foreign-key column under the same readable name that
                    // getSubItem_TBL_OBJEKTE uses; the combo text, not the raw column name, is
                    // what refresh_View later passes as the search field.
                    switch (spalteBez )
                    {
                        case "NutzungsartID":
                            spalteBez = "Nutzungsart";
                            break;
                    }

                    // Column values that parse as a whole number, such as "12", are left out of
                    // the list; any other name is added once, because Contains drops duplicates
                    // coming from both tables.
                    bool tmpIsNumeric = false;
                    int tmpNumeric = -1;
                    tmpIsNumeric = Int32.TryParse(spalteBez, out tmpNumeric);

                    if (!tmpIsNumeric)
                    {
                        if (!comboBox1.Items.Contains(spalteBez))
                            comboBox1.Items.Add(spalteBez);
                    }
                }
            }
        }

        private String getSubItem_TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Gefahrstoffe"];

            if (pRow["Aktion"].ToString().Equals("I"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    // getObjekt is called with the PK value; a non-numeric PK or an empty result
                    // table makes Convert or Rows[0] throw, which lands in the catch below.
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];

                    if (dr != null)
                    {
                        return "Neuer Gefahrstoff zu Objekt '" + dr["Bezeichnung"].ToString() + " hinzugefügt ': " + pRow["NeuerWert"].ToString();
                    }

                    return "Neuer Gefahrstoff zu Objekt hinzugefügt ': " + pRow["NeuerWert"].ToString();
                }
                catch (Exception exp)
                {
                    // On any failure the error is logged through GarbeRaHandler at Exception level
                    // with the message appended, and a fixed sentence without object or value
                    // details is returned, so the row still gets a description.
                    String str = "Dem Objekt wurde ein neuer Gefahrstoff hinzugefügt.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("U"))
            {
                // Same lookup and fallback as the insert case, but the text carries AlterWert, the
                // value before the change.
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];

                    if (dr != null)
                    {
                        return "Gefahrstoff von Objekt '" + dr["Bezeichnung"].ToString() + " geändert ': " + pRow["AlterWert"].ToString();
                    }

                    return "Gefahrstoff von Objekt geändert ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Gefahrstoff wurde geändert.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("D"))
            {
                // Delete case; as with U, AlterWert is shown because that is the value that was
                // removed.
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];

                    if (dr != null)
                    {
                        return "Gefahrstoff von Objekt '" + dr["Bezeichnung"].ToString() + " gelöscht ': " + pRow["AlterWert"].ToString();
                    }

                    return "Gefahrstoff von Objekt gelöscht ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Gefahrstoff wurde gelöscht.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else
                return "---";
        }

        private String getSubItem_TBL_OBJEKTE_GEFAHRSTOFFE_NFPA(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Gefahrstoffe"];

            if (pRow["Aktion"].ToString().Equals("I"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];

                    if (dr != null)
                    {
                        return "Neuer NFPA-Gefahrstoff zu Objekt '" + dr["Bezeichnung"].ToString() + " hinzugefügt ': " + pRow["NeuerWert"].ToString();
                    }

                    return "Neuer NFPA-Gefahrstoff zu Objekt hinzugefügt ': " + pRow["NeuerWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Objekt wurde ein  neuer NFPA-Gefahrstoff hinzugefügt.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("U"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];

                    if (dr != null)
                    {
                        return "NFPA-Gefahrstoff von Objekt '" + dr["Bezeichnung"].ToString() + " geändert ': " + pRow["AlterWert"].ToString();
                    }

                    return "NFPA-Gefahrstoff von Objekt geändert ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "NFPA-Gefahrstoff wurde geändert.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("D"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];

                    if (dr != null)
                    {
                        return "NFPA-Gefahrstoff von Objekt '" + dr["Bezeichnung"].ToString() + " gelöscht ': " + pRow["AlterWert"].ToString();
                    }

                    return "NFPA-Gefahrstoff von Objekt gelöscht ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "NFPA-Gefahrstoff wurde gelöscht.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else
                return "---";
        }

        /// <summary>
        /// Fire-inspection notes go into the "Brandschau" group. No lookup is done here: the Spalte
        /// column is put straight into the text as the inspection reference.
        /// </summary>
        private String getSubItem_TBL_OBJEKTE_BrandschauNotzizen(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Brandschau"];

            if (pRow["Aktion"].ToString().Equals("I"))
            {
                try
                {
                    return "Neue Brandschaunotiz bei Brandschau " + pRow["Spalte"].ToString() + " hinzugefügt ': " + pRow["NeuerWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Neue Brandschaunotiz hinzugefügt.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("U"))
            {
                try
                {
                    // An update shows both values, e.g. AlterWert "alt" and NeuerWert "neu" give
                    // "... wurde von alt auf ': neu geändert.".
                    return "Eine Brandschaunotiz der Brandschau " + pRow["Spalte"].ToString() + " wurde von " + pRow["AlterWert"].ToString() + " auf ': " + pRow["NeuerWert"].ToString() + " geändert.";
                }
                catch (Exception exp)
                {
                    String str = "Eine Brandschaunotiz wurde geändert.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("D"))
            {
                try
                {
                    return "Brandschaunotiz bei Brandschau " + pRow["Spalte"].ToString() + " gelöscht ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Brandschaunotiz gelöscht.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else
                return "---";
        }

        /// <summary>
        /// Notes on a fire-protection statement are cut to keep the list line short; there is no
        /// database access here, so there is no try/catch.
        /// </summary>
        private String getSubItem_TBL_OBJEKTE_StellungnameNotizen(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Brandschutztechnische Stellungname"];

            if (pRow["Aktion"].ToString().Equals("I"))
            {
                // A note longer than 50 characters keeps its first 50 and gains "...". For
                // example, an 80-character note is shown as 53 characters, and a note of exactly
                // 50 is left whole.
                String neuerWert = pRow["NeuerWert"].ToString();
                if (neuerWert.Length > 50)
                {
                    neuerWert = neuerWert.Remove(50) + "...";
                }

                return "Der Brandschutztechn. Stellungname wurde die Notiz '" + neuerWert + "' hinzugefügt";
            }
            else if (pRow["Aktion"].ToString().Equals("D"))
            {
                // For a delete the old note text is shown, cut the same way.
                String alterWert = pRow["AlterWert"].ToString();
                if (alterWert.Length > 50)
                {
                    alterWert = alterWert.Remove(50) + "...";
                }

                return "Die Notiz '" + alterWert + "' zur Brandschutztechn. Stellungname wurde entfernt";
            }
            else if (pRow["Aktion"].ToString().Equals("U"))
            {
                // For an update only the old text is shown, cut to 50 characters; NeuerWert is not
                // used.
                String alterWert = pRow["AlterWert"].ToString();
                if (alterWert.Length > 50)
                {
                    alterWert = alterWert.Remove(50) + "...";
                }

                return "Die Notiz '" + alterWert + "' zur Brandschutztechn. Stellungname wurde geändert";
            }
            else
                return "---";
        }

        /// <summary>
        /// ADR variant of the hazardous-substance builder, with the same PK lookup, the same choice
        /// of NeuerWert or AlterWert per Aktion, and the same logged fallback.
        /// </summary>
        private String getSubItem_TBL_OBJEKTE_GEFAHRSTOFFE_ADR(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Gefahrstoffe"];

            if (pRow["Aktion"].ToString().Equals("I"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];
                    if (dr != null)
                    {
                        return "Neuer ADR-Gefahrstoff zu Objekt '" + dr["Bezeichnung"].ToString() + " hinzugefügt ': " + pRow["NeuerWert"].ToString();
                    }

                    return "Neuer ADR-Gefahrstoff zu Objekt hinzugefügt ': " + pRow["NeuerWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Objekt wurde ein  neuer NFPA-Gefahrstoff hinzugefügt.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("U"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];
                    if (dr != null)
                    {
                        return "ADR-Gefahrstoff von Objekt '" + dr["Bezeichnung"].ToString() + " geändert ': " + pRow["AlterWert"].ToString();
                    }

                    return "ADR-Gefahrstoff von Objekt geändert ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "ADR-Gefahrstoff wurde geändert.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("D"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];
                    if (dr != null)
                    {
                        return "ADR-Gefahrstoff von Objekt '" + dr["Bezeichnung"].ToString() + " gelöscht ': " + pRow["AlterWert"].ToString();
                    }

                    return "ADR-Gefahrstoff von Objekt gelöscht ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "ADR-Gefahrstoff wurde gelöscht.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else
                return "---";
        }

        private String getSubItem_TBL_OBJEKTE_DOKUMENTE(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Dokumente"];

            // The insert case shows the object's Bezeichnung and the new document value, or the
            // fixed fallback text if the lookup throws.
            if (pRow["Aktion"].ToString().Equals("I"))
            {
                try
                {
                    int ObjektID = Convert.ToInt32(pRow["PK"].ToString());
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];
                    if (dr != null)
                    {
                        return "Neues Dokument zu Objekt '" + dr["Bezeichnung"].ToString() + " hinzugefügt ': " + pRow["NeuerWert"].ToString();
                    }

                    return "Neues Dokument zu Objekt hinzugefügt ': " + pRow["NeuerWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Objekt wurde ein Dokument hinzugefügt '[neues Dokument]'.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else if (pRow["Aktion"].ToString().Equals("D"))
            {
                // Looks up the object directly by PK and shows AlterWert, the document that was
                // removed.
                try
                {
                    DataRow dr = GlobalData.DB.getObjekt(Convert.ToInt32(pRow["PK"].ToString())).Rows[0];
                    if (dr != null)
                    {
                        return "Dokument von Objekt '" + dr["Bezeichnung"].ToString() + " gelöscht ': " + pRow["AlterWert"].ToString();
                    }

                    return "Dokument von Objekt gelöscht ': " + pRow["AlterWert"].ToString();
                }
                catch (Exception exp)
                {
                    String str = "Es wurde ein Dokument gelöscht.";

                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);

                    return str;
                }
            }
            else
                return "---";
        }

        /// <summary>
        /// Describes a change to a core object field in the "Objektdetails" group. Readable old and
        /// new values are worked out for the column first, and Aktion then picks the sentence. This
        /// builder has no try/catch, so a failed conversion leaves bindData.
        /// </summary>
        private String getSubItem_TBL_OBJEKTE(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Objektdetails"];

            // "---" is the text shown for any value that is DBNull.
            String neuWert = "---";
            String feldBez = null;
            String neuWertLesbar = null;
            String alterWert = null;

            switch (pRow["Spalte"].ToString())
            {
                case "Brandschaupflichtig":
                    feldBez = "Brandschaupflichtig";

                    // The flag is stored as a number: Convert.ToInt32 and then ToBoolean maps 0 to
                    // false and any other value to true, so "1" reads as "[ist
                    // branschaupflichtig]" and "0" as the negated text.
                    if (pRow["NeuerWert"] != DBNull.Value)
                    {
                        if (Convert.ToBoolean(Convert.ToInt32(pRow["NeuerWert"])))
                            neuWertLesbar = "[ist branschaupflichtig]";
                        else
                            neuWertLesbar = "[ist nicht brandschaupflichtig]";
                    }
                    else
                        neuWertLesbar = neuWert;



                    // The old value is mapped the same way; the else-if repeats the negation, so
                    // one of the two texts is always set for a non-null value.
                    if (pRow["AlterWert"] != DBNull.Value)
                    {
                        if (Convert.ToBoolean(Convert.ToInt32(pRow["AlterWert"])))
                            alterWert = "[ist branschaupflichtig]";
                        else if (!Convert.ToBoolean(Convert.ToInt32(pRow["AlterWert"])))
                            alterWert = "[ist nicht brandschaupflichtig]";

                    }
                    else
                        alterWert = neuWert;

                    break;

                case "Bezeichnung":
                    feldBez = "Bezeichnung";

                    if (pRow["NeuerWert"] != DBNull.Value)
                    {
                        neuWertLesbar = pRow["NeuerWert"].ToString();
                    }
                    else
                        neuWertLesbar = neuWert;



                    if (pRow["AlterWert"] != DBNull.Value)
                    {
                        alterWert = pRow["AlterWert"].ToString();
                    }
                    else
                        alterWert = neuWert;

                    break;

                case "NutzungsartID":
                    feldBez = "Nutzungsart";

                    // The stored value is a Nutzungsart ID, which is resolved to its Bezeichnung
                    // through GlobalData.Nutzungsarten.
                    if (pRow["NeuerWert"] != DBNull.Value)
                    {
                        // An ID that is no longer in the loaded list shows "[gelöschte
                        // Nutzungsart]" instead of throwing. For example, if ID 7 has been
                        // removed, a change from 3 to 7 reads as the name of 3 followed by that
                        // marker.
                        if (GlobalData.Nutzungsarten.Contains(Convert.ToInt32(pRow["NeuerWert"].ToString())))
                            neuWertLesbar = GlobalData.Nutzungsarten[Convert.ToInt32(pRow["NeuerWert"].ToString())].Bezeichnung;
                        else
                            neuWertLesbar = "[gelöschte Nutzungsart]";
                    }
                    else
                        neuWertLesbar = neuWert;



                    if (pRow["AlterWert"] != DBNull.Value)
                    {
                        if (GlobalData.Nutzungsarten.Contains(Convert.ToInt32(pRow["AlterWert"].ToString())))
                            alterWert = GlobalData.Nutzungsarten[Convert.ToInt32(pRow["AlterWert"].ToString())].Bezeichnung;
                        else
                            alterWert = "[gelöschte Nutzungsart]";
                    }
                    else
                        alterWert = neuWert;

                    break;


                // Any other column shows its raw name and raw values, with DBNull shown as "---".
                default:
                    feldBez = pRow["Spalte"].ToString();

                    if (pRow["NeuerWert"] != DBNull.Value)
                        neuWertLesbar = pRow["NeuerWert"].ToString();
                    else
                        neuWertLesbar = neuWert;

                    if (pRow["AlterWert"] != DBNull.Value)
                        alterWert = pRow["AlterWert"].ToString();
                    else
                        alterWert = neuWert;

                    break;
            }

            // EndsWith rather than Equals is used, so any Aktion code that ends in I, U or D
            // matches. An insert gives one fixed sentence whatever the column is.
            if (pRow["Aktion"].ToString().EndsWith("I"))
            {
                return "Objekt wurde angelegt.";
            }
            else if (pRow["Aktion"].ToString().EndsWith("U"))
            {
                // For example, Bezeichnung going from "Halle A" to "Halle B" gives "Feld
                // 'Bezeichnung' wurde von 'Halle A' auf 'Halle B' geändert."
                return "Feld '" + feldBez + "' wurde von '" + alterWert + "' auf '" + neuWertLesbar + "' geändert.";
            }
            else if (pRow["Aktion"].ToString().EndsWith("D"))
            {
                // A delete names only the old value, since the field was emptied.
                return "Feld '" + feldBez + "' wurde von '" + alterWert + "' zurückgesetzt.";
            }

            // Reached only when Aktion ends in none of I, U or D.
            return "[Fehler:] Historienaktion konnte nicht aufgelöst werden.";
        }

        /// <summary>
        /// Describes a change to an extra object data field, always in the "Objektdetails" group.
        /// Columns whose name starts with "Kontakt" hold contact IDs, and these are shown as the
        /// contact's Anrede, Vorname and Nachname.
        /// </summary>
        private String getSubItem_TBL_OBJEKTE_DATEN(DataRow pRow, ListViewItem item)
        {
            item.Group = listView1.Groups["Objektdetails"];
            String neuWert = null;
            String feldBez = null;

            if (pRow["Aktion"].ToString().EndsWith("I"))
            {
                feldBez = pRow["Spalte"].ToString();
                neuWert = pRow["NeuerWert"].ToString();

                item.Group = listView1.Groups["Objektdetails"];

                // Plain fields show the raw new value; no lookup is needed.
                if (!feldBez.StartsWith("Kontakt"))
                {
                    return "Feld '" + feldBez + "' wurde angegeben: '" + neuWert + "'.";
                }
                else
                {
                    try
                    {
                        // Substring(8) removes the seven letters of "Kontakt" plus one more
                        // character, leaving the role name. A column named exactly "Kontakt" makes
                        // this throw, which leads to the fallback below.
                        feldBez = feldBez.Substring(8);
                        // NeuerWert must parse as an int contact ID, and getKontakt's row supplies
                        // the name parts, which are joined with single spaces.
                        DataRow drKontakt = GlobalData.DB.getKontakt(Convert.ToInt32(neuWert));
                        String strNeuerWertKontakt = drKontakt["Anrede"].ToString() + " " + drKontakt["Vorname"].ToString() + " " + drKontakt["Nachname"].ToString();
                        return "Feld '" + feldBez + "' wurde angegeben: '" + strNeuerWertKontakt + "'.";
                    }
                    catch (Exception exp)
                    {
                        // If either the conversion or the lookup fails, the raw ID is shown and
                        // the error is logged. feldBez keeps whatever value it had reached before
                        // the exception.
                        String str = "Feld '" + feldBez + "' wurde angegeben: '" + neuWert + "'.";

                        GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                        new GarbeRaHandler().Handle(hudiException);

                        return str;
                    }
                }
            }
            else if (pRow["Aktion"].ToString().EndsWith("U"))
            {
                String alterWert = pRow["AlterWert"].ToString();

                feldBez = pRow["Spalte"].ToString();

                item.Group = listView1.Groups["Objektdetails"];

                neuWert = pRow["NeuerWert"].ToString();

                // For an update both IDs are resolved. If either one fails, both are shown raw by
                // the catch below.
                if (!feldBez.StartsWith("Kontakt"))
                {
                    return "Feld '" + feldBez + "' wurde von '" + alterWert + "' auf '" + neuWert + "' geändert.";
                }
                else
                {
                    try
                    {
                        // Same prefix removal as in the insert case.
                        feldBez = feldBez.Substring(8);
                        DataRow drAlterKontakt = GlobalData.DB.getKontakt(Convert.ToInt32(alterWert));
                        String strAlterKontakt = drAlterKontakt["Anrede"].ToString() + " " + drAlterKontakt["Vorname"].ToString() + " " + drAlterKontakt["Nachname"].ToString();

                        DataRow drNeuerKontakt = GlobalData.DB.getKontakt(Convert.ToInt32(neuWert));
                        String strNeuerWertKontakt = drNeuerKontakt["Anrede"].ToString() + " " + drNeuerKontakt["Vorname"].ToString() + " " + drNeuerKontakt["Nachname"].ToString();

                        return "Feld '" + feldBez + "' wurde von '" + strAlterKontakt + "' auf '" + strNeuerWertKontakt + "' geändert.";
                    }
                    catch (Exception exp)
                    {
                        String str = "Feld '" + feldBez + "' wurde von '" + alterWert + "' auf '" + neuWert + "' geändert.";

                        GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(str + " " + exp.Message, GarbeRaLevel.Exception, exp);
                        new GarbeRaHandler().Handle(hudiException);

                        return str;
                    }
                }
            }
            else if (pRow["Aktion"].ToString().EndsWith("D"))
            {
                // A delete only strips the Kontakt prefix. Neither value appears in the sentence,
                // so no contact lookup is done.
                feldBez = pRow["Spalte"].ToString();
                try
                {
                    // Substring(8) throws for a name of seven characters, such as exactly
                    // "Kontakt"; the catch logs it and leaves the full column name in the text.
                    if (feldBez.StartsWith("Kontakt"))
                    {
                        feldBez = feldBez.Substring(8);
                    }
                }
                catch (Exception exp)
                {
                    GarbeRa.GarbeRa hudiException = new GarbeRa.GarbeRa(exp.Message, GarbeRaLevel.Exception, exp);
                    new GarbeRaHandler().Handle(hudiException);
                }

                neuWert = pRow["AlterWert"].ToString();
                return "Feld '" + feldBez + "' wurde zurückgesetzt.";
            }
            else return "---";
        }

        /// <summary>
        /// Entry point from outside: it stores the object that later event handlers reuse, reloads
        /// tblData for the current date range and rebuilds the list. The combo is filled only from
        /// an unfiltered load and only while it holds nothing beyond the empty entry.
        /// </summary>
        public void refresh_View(BLL.Objekt pObjekt)
        {
            this.Objekt = pObjekt;

            // Empty text or no selection means no field filter, so all history in the range is
            // loaded.
            if (comboBox1.Text == "" || comboBox1.SelectedItem == null)
            {
                tblData = GlobalData.DB.getObjektHistorie_mitDatum(this.Objekt.ID, datetime_von.Datum, datetime_Bis.Datum);
                // With more than one entry the combo is already filled, so later date changes do
                // not rebuild it and the user's choices stay in place.
                if (!(comboBox1.Items.Count > 1))
                    fillComboBox();
            }
            else
            {
                // Filtered load, passing the shown combo text as the search field.
                tblData = GlobalData.DB.getObjektHistorie_mitDatum_UndSuchfeld(this.Objekt.ID, datetime_von.Datum, datetime_Bis.Datum, comboBox1.Text);
            }

            
            bindData();
        }

        /// <summary>
        /// Reports whether the value's string form parses as an Int32 under the invariant culture.
        /// </summary>
        public static bool IsNumeric(System.Object Expression)
        {
            bool isNum;

            int retval;

            // NumberStyles.Any also accepts signs, spaces, thousands separators and a decimal
            // point, as long as the fraction is zero. For example, " 1,000 " and "12.0" count as
            // numeric while "12.5" does not; null becomes "" and is not numeric.
            const NumberStyles Styles = NumberStyles.Any;

            isNum = Int32.TryParse(Convert.ToString(Expression),
              Styles, NumberFormatInfo.InvariantInfo, out retval);
            return isNum;
        }

        /// <summary>
        /// Rebuilds the whole list from tblData in row order. Each line holds the TS value, then
        /// Benutzer, then the description from the builder chosen by Tabelle.
        /// </summary>
        public void bindData()
        {
            // Items are cleared first, so calling this again does not duplicate lines.
            listView1.Items.Clear();

            foreach (DataRow dr in tblData.Rows)
            {
                ListViewItem item = new ListViewItem(dr["TS"].ToString());
                item.SubItems.Add(dr["Benutzer"].ToString());

                // Each builder also sets item.Group as a side effect. A Tabelle value matching
                // none of these branches leaves the line with only two columns and no group.
                if (dr["Tabelle"].ToString().Equals("TBL_OBJEKTE_DATEN"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE_DATEN(dr, item));
                }
                else if (dr["Tabelle"].ToString().Equals("TBL_OBJEKTE_DOKUMENTE"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE_DOKUMENTE(dr, item));
                }
                else if (dr["Tabelle"].ToString().Equals("TBL_OBJEKTE"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE(dr, item));
                }
                else if (dr["Tabelle"].ToString().Equals("TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM(dr, item));
                }
                else if (dr["Tabelle"].ToString().Equals("TBL_OBJEKTE_GEFAHRSTOFFE_NFPA"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE_GEFAHRSTOFFE_NFPA(dr, item));
                }
                else if (dr["Tabelle"].ToString().Equals("TBL_OBJEKTE_GEFAHRSTOFFE_ADR"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE_GEFAHRSTOFFE_ADR(dr, item));
                }
                else if (dr["Tabelle"].ToString().Equals("TBL_BRANDSCHAU_NOTIZEN"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE_BrandschauNotzizen(dr, item));
                }
                else if (dr["Tabelle"].ToString().Equals("TBL_STELLUNGNAME_NOTIZEN"))
                {
                    item.SubItems.Add(getSubItem_TBL_OBJEKTE_StellungnameNotizen(dr, item));
                }

                // The item is added after its group has been set, so it appears in the right
                // section when groups are shown.
                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Raised with EventArgs.Empty when tsbtnClose_Click runs and at least one handler is
        /// attached.
        /// </summary>
        public event ObjektDetailsClosedEventHandler ObjektDetailsClosed;
        public delegate void ObjektDetailsClosedEventHandler(object sender, EventArgs e);


        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (ObjektDetailsClosed != null)
                ObjektDetailsClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by both date pickers. It reloads only after an object has been shown and only
        /// while the start is strictly before the end, so a range such as today to today is not
        /// loaded.
        /// </summary>
        private void datetime_von_ValueChanged(object sender, EventArgs e)
        {
            if (this.Objekt != null)
            {
                if (datetime_von.Datum < datetime_Bis.Datum)
                    refresh_View(this.Objekt);
            }
        }

        /// <summary>
        /// Reloads with or without the field filter, depending on the new selection.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            refresh_View(this.Objekt);
        }

        /// <summary>
        /// Both menu items call this handler, and each click flips both check marks. Starting from
        /// checkBox1 checked and checkBox2 unchecked, exactly one of them stays checked.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            checkBox1.Checked = !checkBox1.Checked;
            checkBox2.Checked = !checkBox2.Checked;

            // Groups are shown only while checkBox1 is checked; otherwise the list is flat in
            // tblData order.
            listView1.ShowGroups = checkBox1.Checked;
            // The list is rebuilt so the items are laid out again under the new grouping setting.
            refresh_View(this.Objekt);
        }

        private void ObjektHistorie_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the description column filling the rest of the width, with the same formula as
            // the constructor.
            listView1.Columns[2].Width = listView1.Width - listView1.Columns[0].Width - listView1.Columns[1].Width;
        }
    }
}
