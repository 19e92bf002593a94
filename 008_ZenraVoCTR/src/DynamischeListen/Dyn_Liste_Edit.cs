/*
 * Builds an edit dialog for one row of a dynamic list table and writes the input back with SQL. On
 * Load it creates one HuDatenfeldDyn per column from the third one on (skipping DynlistenID,
 * rowguid and RowID), configures it from the column type, the row's current values in Edit mode
 * and the field definitions read through Dyn_Liste_DB, and adds it to the flow panel. Each field's
 * HasChanged event decides whether Save is enabled. On Save, New mode runs an INSERT and Edit mode
 * an UPDATE of the changed fields. Both read feldListe and spaltennamen, which only Load fills, so
 * Load must run before Save.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace ZenraVo.CTR.DynamischeListen
{
    public partial class Dyn_Liste_Edit : Form
    {
        #region Properties

        /// <summary>
        /// New inserts a row for objektID; Edit updates the row whose ID equals spaltePK.
        /// </summary>
        public enum ModeEnum
        {
            New,
            Edit
        }
        #endregion

        #region Member

        /// <summary>
        /// Taken from the DataRow's table and placed as is into the INSERT and UPDATE text.
        /// </summary>
        private string tableName;
        /// <summary>
        /// Collects ",[column]" per shown field during Load; spaltennamen is this text with the
        /// leading comma removed.
        /// </summary>
        private StringBuilder sbSpalten;
        /// <summary>
        /// Column list for the INSERT, in the same order as feldListe, so the n-th name matches the
        /// n-th value.
        /// </summary>
        private string spaltennamen;
        /// <summary>
        /// Fields in column order, filled in the same loop step that appends to sbSpalten, which
        /// keeps names and values aligned.
        /// </summary>
        private List<HuDatenfeldDyn> feldListe = new List<HuDatenfeldDyn>();
        private ZenraVo.DAL.DataAccessSQLClient dal;
        /// <summary>
        /// Value of column 0 of the row, set only in Edit mode; in New mode it stays 0 and is not
        /// used.
        /// </summary>
        private int spaltePK;
        /// <summary>
        /// Written into the spalteID column of every inserted row.
        /// </summary>
        private int objektID;
        /// <summary>
        /// Name of column 1 of the table, which receives objektID on insert.
        /// </summary>
        private string spalteID;
        /// <summary>
        /// Key used in Load to look up the field definitions of each column.
        /// </summary>
        private int dynlistenID;
        private DataRow rowData;
        private ModeEnum mode;
        private Dyn_Liste_DB DB = null;

        #endregion

        #region Construct, DeConstruct

        /// <summary>
        /// Assumes a fixed column layout: column 0 is the key read in Edit mode and column 1 holds
        /// the object reference. In New mode pRowData is still needed, because its table supplies
        /// the table name and the column schema.
        /// </summary>
        public Dyn_Liste_Edit(
            int pDynListenID,
            int pObjektID,
            DAL.DataAccessSQLClient pDAL,
            DataRow pRowData,
            ModeEnum pMode)
        {
            InitializeComponent();

            mode = pMode;
            dynlistenID = pDynListenID;
            rowData = pRowData;
            tableName = pRowData.Table.TableName;
            spalteID = rowData.Table.Columns[1].ColumnName;
            objektID = pObjektID;
            if (mode == ModeEnum.Edit)
                spaltePK = Convert.ToInt32(pRowData[0]);
            dal = pDAL;
            DB = new Dyn_Liste_DB(dal);
        }

        #endregion

        #region Events

        /// <summary>
        /// Scans every HuDatenfeldDyn in the flow panel. Save is enabled only if all fields report
        /// IstKorrekt and at least one reports WurdeGeaendert. Example: three valid fields, one of
        /// them changed, enable Save. One invalid field disables it even if the others were
        /// changed.
        /// </summary>
        private void feld_HasChanged(object sender, EventArgs e)
        {
            bool korrektEingabe = true;
            bool eingabeVorhanden = false;

            foreach (Control ctrl in flowPnl_Felder.Controls)
            {
                // Exact type comparison, so only controls of exactly this type take part.
                if (ctrl.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn feld = (HuDatenfeldDyn)ctrl;
                    if (!feld.IstKorrekt)
                    {
                        korrektEingabe = false;
                    }
                    if (feld.WurdeGeaendert)
                    {
                        eingabeVorhanden = true;
                    }
                }
            }
            if (korrektEingabe)
            {
                btn_Speichern.Enabled = eingabeVorhanden;
            }
            else
                btn_Speichern.Enabled = false;
        }

        /// <summary>
        /// updateEntry catches its own errors and returns normally, so the dialog still closes with
        /// OK. An exception from insertEntry leaves this handler before DialogResult is set.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            if (mode == ModeEnum.New)
                insertEntry();
            else
                updateEntry();

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        private void btn_Abbruch_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Eintrag einfügen, ändern

        private void insertEntry()
        {
            DAL.DataAccessParameterCollection dpc = new DAL.DataAccessParameterCollection();

            StringBuilder sbData = new StringBuilder("");
            int p = 1;
            foreach (HuDatenfeldDyn feldDyn in feldListe)
            {
                // Booleans go into the statement as the literal 0 or 1 rather than as a parameter.
                if (feldDyn.DatenTyp.ToUpper() == "BIT")
                {
                    int intWert = 0;
                    if (Convert.ToBoolean(feldDyn.Wert))
                    {
                        intWert = 1;
                    }
                    sbData.Append("," + intWert);
                }
                else if (feldDyn.DatenTyp.ToUpper() == "DATETIME")
                {
                    string dateVar = "";
                    if (feldDyn.Wert != null)
                    {
                        // The date is turned into a short date string of the current culture and
                        // then passed as a DateTime-typed parameter.
                        dateVar = Convert.ToDateTime(feldDyn.Wert).ToShortDateString();
                        dpc.Add("@datetimeparam" + p, dateVar, System.Data.SqlDbType.DateTime);
                        sbData.Append(",@datetimeparam" + p);
                    }
                    else
                    {
                        // An empty date field inserts SQL NULL.
                        sbData.Append(",NULL");
                    }
                }
                else
                {
                    if (feldDyn.Wert != null)
                    {
                        string textWert;
                        // Values with a comma that decimal.TryParse accepts under the current
                        // culture get dots instead. Example: "12,5" becomes "12.5", while "Meier,
                        // Hans" fails the parse and is kept as is.
                        if (feldDyn.Wert.ToString().Contains(","))
                        {
                            if (FeldwertIsDecimal(feldDyn.Wert.ToString()))
                            {
                                textWert = feldDyn.Wert.ToString().Replace(",", ".");
                            }
                            else
                                textWert = feldDyn.Wert.ToString();
                        }
                        else
                            textWert = feldDyn.Wert.ToString();
                        dpc.Add("@textparam" + p, textWert, System.Data.SqlDbType.NVarChar);
                        sbData.Append(",@textparam" + p);
                    }
                    else
                        sbData.Append(",' '");
                }
                p++;
            }
            // Drops the leading comma. If no field was created, the text is empty and Remove
            // throws.
            string spaltenwerte = sbData.ToString().Remove(0, 1);
            // objektID comes first for spalteID, then the values follow in the same order as
            // spaltennamen. The counts match because Load adds a name and a field together.
            string strSQL = "Insert into " + tableName + "(" + spalteID + "," + spaltennamen + ") VALUES (" + objektID + "," + spaltenwerte + ")";
            dal.sendStatement(strSQL, dpc);
        }

        private void updateEntry()
        {
            try
            {
                DAL.DataAccessParameterCollection dpc = new DAL.DataAccessParameterCollection();

                string strSQL = "Update " + tableName + " set ";
                bool eingabevorhanden = false;
                int i = 0;
                foreach (HuDatenfeldDyn feldDyn in feldListe)
                {
                    if (feldDyn.WurdeGeaendert)
                    {
                        // These comparisons are case-sensitive, unlike insertEntry. Load assigns
                        // the uppercase spellings "BIT", "DATETIME" and "VARCHAR".
                        if (feldDyn.DatenTyp == "BIT")
                        {
                            eingabevorhanden = true;
                            string feldname = feldDyn.Tag.ToString();
                            int intWert = 0;
                            if (Convert.ToBoolean(feldDyn.Wert))
                            {
                                intWert = 1;
                            }
                            strSQL += " [" + feldname + "] = " + intWert + ", ";
                        }
                        else if (feldDyn.DatenTyp == "DATETIME")
                        {
                            eingabevorhanden = true;
                            string feldname = feldDyn.Tag.ToString();
                            i++;
                            if (feldDyn.Wert != null)
                            {
                                // Parses the value's string form back into a DateTime, so the
                                // parameter carries a real date.
                                DateTime dateVar = Convert.ToDateTime(feldDyn.Wert.ToString());
                                strSQL += " [" + feldname + "] = @date" + i + ", ";
                                dpc.Add("@date" + i, dateVar, System.Data.SqlDbType.DateTime);
                            }
                            else
                            {
                                strSQL += " [" + feldname + "] = NULL, ";
                            }
                        }
                        else
                        {
                            eingabevorhanden = true;
                            string feldname = feldDyn.Tag.ToString();
                            //Prüfen, ob das Feld dem Datentyp Decimal entspricht
                            String cleanString = String.Empty;
                            // Same comma-to-dot rule as in insertEntry. Example: "3,75" becomes
                            // "3.75" when it parses as a decimal.
                            if (feldDyn.Wert.ToString().Contains(","))
                            {
                                if (FeldwertIsDecimal(feldDyn.Wert.ToString()))
                                {
                                    cleanString = feldDyn.Wert.ToString().Replace(",", ".");
                                }
                                else
                                    cleanString = Convert.ToString(feldDyn.Wert);
                            }
                            else
                            {
                                cleanString = Convert.ToString(feldDyn.Wert);
                            }

                            i++;
                            strSQL += " [" + feldname + "] = @text" + i + ", ";
                            dpc.Add("@text" + i, cleanString, System.Data.SqlDbType.NVarChar);
                        }
                    }
                }
                // Letztes "," entfernen
                strSQL = strSQL.Remove(strSQL.Length - 2, 1);

                // The key column is addressed literally as ID, with the value read from column 0
                // in the constructor.
                strSQL += "Where ID = " + spaltePK;
                // Set by every branch that added an assignment, so the statement runs only when at
                // least one changed field was written.
                if (eingabevorhanden)
                {
                    dal.sendStatement(strSQL, dpc);
                }
            }
            catch (SqlException sqlEx)
            {
                // Database and other errors get the same message with the exception text appended.
                // Neither is rethrown, so the caller goes on as if the update had succeeded.
                string pErrorMessage = string.Format("Die eingegebenen Daten aus der Eingabemaske sind nicht korrekt und können nicht in die Datenbank übertragen werden.{0}Folgender Fehler ist aufgetreten: {1}",
                                                Environment.NewLine,
                                                sqlEx.Message);
                ShowErrorMessageBox(pErrorMessage);
            }
            catch (Exception ex)
            {
                string pErrorMessage = string.Format("Die eingegebenen Daten aus der Eingabemaske sind nicht korrekt und können nicht in die Datenbank übertragen werden.{0}Folgender Fehler ist aufgetreten: {1}",
                                                Environment.NewLine,
                                                ex.Message);
                ShowErrorMessageBox(pErrorMessage);
            }
        }

        private void ShowErrorMessageBox(string pErrorMessage)
        {
            MessageBox.Show(pErrorMessage, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        /// <summary>
        /// Reports only whether decimal.TryParse succeeds under the current culture and discards
        /// the parsed number. Example: "3,14" is true under a German culture.
        /// </summary>
        private bool FeldwertIsDecimal(string feldWert)
        {
            bool istDezimalZahl = false;
            decimal nummer = 0;
            if (decimal.TryParse(feldWert, out nummer))
                istDezimalZahl = true;
            return istDezimalZahl;
        }

        #region Eintrag laden

        private void Dyn_Liste_Edit_Load(object sender, EventArgs e)
        {
            DAL.DataAccessParameterCollection dpc = new DAL.DataAccessParameterCollection();
            
            #region create Data for Evaluation

            // The title follows the mode. The designer's default title is overwritten either way.
            if (mode == ModeEnum.Edit)
                this.Text = "Eintrag bearbeiten";
            else
                this.Text = "Neuer Eintrag";

            sbSpalten = new StringBuilder("");
            spaltennamen = "";
            // Die ersten beiden Spalten überspringen, d.h. ID und ObjectID
            for (int r = 2; r < rowData.Table.Columns.Count; r++)
            {
                // The loop starts at column 2 because column 0 (key) and column 1 (object
                // reference) are set by the code, not by the user.
                string columnName = rowData.Table.Columns[r].ColumnName;
                // Spalten mit PrimaryKey aus der Member-Liste entfernen
                if ((columnName != "DynlistenID") && (columnName != "rowguid") && (columnName != "RowID"))
                {
                    HuDatenfeldDyn feldDyn = new HuDatenfeldDyn();
                    feldDyn.ColorControl = System.Drawing.Color.WhiteSmoke;
                    feldDyn.ColorPflichtfeld1 = System.Drawing.Color.White;
                    feldDyn.ColorPflichtfeld2 = System.Drawing.Color.White;
                    feldDyn.Bezeichnung = columnName;
                    // Starts as mandatory. A field definition can change this later, but a column
                    // that does not allow nulls is made mandatory again after that.
                    feldDyn.Pflichtfeld = true;
                    feldDyn.Tag = columnName;

                    sbSpalten.Append(",[" + columnName + "]");

                    if (mode == ModeEnum.New)
                    {
                        // New mode: booleans start as false, dates and all other types start
                        // empty.
                        if (rowData.Table.Columns[r].DataType == typeof(bool))
                        {
                            feldDyn.DatenTyp = "BIT";
                            feldDyn.bindControl(false);
                        }
                        else if (rowData.Table.Columns[r].DataType == typeof(DateTime))
                        {
                            feldDyn.DatenTyp = "DATETIME";
                            feldDyn.bindControl(null);
                        }
                        else if (rowData.Table.Columns[r].DataType == typeof(int))
                        {
                            // Integers are edited as text with a digits-only rule. It accepts ""
                            // and "42" but rejects "-5" and "4.2".
                            Regex regexInt = new Regex("^[0-9]*$");
                            feldDyn.Regel = regexInt;
                            feldDyn.RegelToolTip = "Der eingegebene Wert ist nicht gültig";
                            feldDyn.DatenTyp = "VARCHAR";
                            feldDyn.bindControl(null);
                        }
                        else
                        {
                            feldDyn.DatenTyp = "VARCHAR";
                            feldDyn.bindControl(null);
                        }
                    }
                    else
                    {
                        // Edit mode binds the row's current value, or false or empty when the cell
                        // is DBNull.
                        if (rowData.Table.Columns[r].DataType == typeof(bool))
                        {
                            feldDyn.DatenTyp = "BIT";
                            if (rowData[r] != DBNull.Value)
                                feldDyn.bindControl(Convert.ToBoolean(rowData[r].ToString()));
                            else
                                feldDyn.bindControl(false);
                        }
                        else if (rowData.Table.Columns[r].DataType == typeof(DateTime))
                        {
                            feldDyn.DatenTyp = "DATETIME";
                            if (rowData[r] != DBNull.Value)
                                feldDyn.bindControl(Convert.ToDateTime(rowData[r].ToString()));
                            else
                                feldDyn.bindControl(null);
                        }
                        else if (rowData.Table.Columns[r].DataType == typeof(int))
                        {
                            Regex regexInt = new Regex("^[0-9]*$");
                            feldDyn.Regel = regexInt;
                            feldDyn.RegelToolTip = "Der eingegebene Wert ist nicht gültig";
                            if (rowData[r] != DBNull.Value)
                            {
                                feldDyn.bindControl(rowData[r].ToString());
                            }
                            else
                            {
                                feldDyn.bindControl(null);
                            }
                        }
                        else
                        {
                            feldDyn.DatenTyp = "VARCHAR";
                            // Only in Edit mode are text fields limited to 500 characters.
                            feldDyn.txtData.MaxLength = 500;
                            if (rowData[r] != DBNull.Value)
                            {
                                feldDyn.bindControl(rowData[r].ToString());
                            }
                            else
                            {
                                feldDyn.bindControl(null);
                            }
                        }
                    }

                    ///Prüfen, ob Spalte  in Pflichtfelderdefinition eingetragen worden
                    DataTable dtFelddefinitionsID = DB.GetFeldDefintionsID(dynlistenID, columnName);
                    // A definition is applied only when exactly one match exists. Zero or several
                    // matches leave the defaults set above.
                    if (dtFelddefinitionsID.Rows.Count == 1)
                    {
                        // The mandatory flag comes from the lookup row; all other settings come
                        // from the definition row.
                        bool pflichtfeld = Convert.ToBoolean(dtFelddefinitionsID.Rows[0]["Pflichtfeld"]);
                        DataTable dtFeldDefinition = DB.GetFeldDefinition(Convert.ToInt32(dtFelddefinitionsID.Rows[0][0]));
                        if (dtFeldDefinition.Rows.Count > 0)
                        {
                            DataRow dataRow = dtFeldDefinition.Rows[0];
                            string feldname = Convert.ToString(dataRow["Name"]);
                            bool editierbar = Convert.ToBoolean(dataRow["Editierbar"]);
                            int anzahlZeilen = Convert.ToInt32(dataRow["AnzahlZeilen"]);
                            bool maximaleBreite = Convert.ToBoolean(dataRow["maximalebreite"]);
                            string regelID;
                            DataRow dtrow;
                            string regexString;
                            Regex regelRegex;
                            string regelTip;
                            // A stored rule replaces the digits-only rule of integer columns.
                            // Without RegexID, Regel is set to null, which also removes that
                            // digits-only rule.
                            if (dataRow["RegexID"] != DBNull.Value)
                            {
                                regelID = Convert.ToString(dataRow["RegexID"]);
                                dtrow = DB.GetRegelByID(Convert.ToInt32(regelID));
                                regexString = Convert.ToString(dtrow["Regex"]);
                                regelRegex = new Regex(regexString);
                                regelTip = Convert.ToString(dtrow["Hint"]);
                                feldDyn.Regel = regelRegex;
                                feldDyn.RegelToolTip = regelTip;
                            }
                            else
                            {
                                regelID = "";
                                regelRegex = null;
                                feldDyn.Regel = regelRegex;
                            }

                            string selektionsID;
                            DataRow selectionDataRow;
                            string selectionSQL;
                            bool auswahlbox = Convert.ToBoolean(dataRow["SelectionBox"]);
                            // A selection list is set up only when SelectionID is not empty and
                            // SelectionBox is true.
                            if ((dataRow["SelectionID"].ToString() != "") && (auswahlbox))
                            {
                                selektionsID = dataRow["SelectionID"].ToString();
                                selectionDataRow = DB.GetSelektionByID(Convert.ToInt32(selektionsID));
                                selectionSQL = selectionDataRow["SQLStatement"].ToString();

                                feldDyn.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLStatement;
                                feldDyn.AuswahlBoxSQLSpalteID = selectionDataRow["ColumnNameID"].ToString();
                                feldDyn.AuswahlBoxSQLSpalteVALUE = selectionDataRow["ColumnNameValue"].ToString();

                                string AuswahlboxSQLSpaltenString = selectionDataRow["VisibleColumnNames"].ToString();
                                // Split on commas without trimming. Example: "Name, Ort" gives
                                // "Name" and " Ort".
                                string[] Boxspalten = AuswahlboxSQLSpaltenString.Split(new char[] { ',' });
                                feldDyn.AuswahlBoxSQLSpaltenVisible = Boxspalten;

                                feldDyn.AuswahlBoxSQL = selectionSQL;
                                feldDyn.DAL = dal;
                            }
                            else
                            {
                                selektionsID = "";
                                selectionSQL = "";
                            }

                            feldDyn.Bezeichnung = feldname;
                            feldDyn.Editierbar = editierbar;
                            feldDyn.Anzahl_Zeilen = anzahlZeilen;
                            feldDyn.MaximaleBreite = maximaleBreite;
                            feldDyn.Pflichtfeld = pflichtfeld;

                            // In New mode the field is bound again after the definition settings
                            // are applied.
                            if (mode == ModeEnum.New)
                                feldDyn.bindControl(null, null);
                        }
                    }
                    // A column that does not allow nulls is always mandatory, whatever the
                    // definition says.
                    if (!rowData.Table.Columns[r].AllowDBNull)
                    {
                        feldDyn.Pflichtfeld = true;
                    }
                    // Subscribed only after configuration, so every later change re-evaluates the
                    // Save button.
                    feldDyn.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(feld_HasChanged);
                    feldListe.Add(feldDyn);

                    #endregion
                    #region Formular bilden

                    feldDyn.Height = 24;
                    // A field that is invalid from the start keeps Save disabled until
                    // feld_HasChanged runs again.
                    if (!feldDyn.IstKorrekt)
                    {
                        btn_Speichern.Enabled = false;
                    }
                    flowPnl_Felder.Controls.Add(feldDyn);

                    #endregion
                }
            }

            // Strips the leading comma. If no column qualified, the builder is empty and Remove
            // throws.
            spaltennamen = sbSpalten.ToString().Remove(0, 1);
        }

        #endregion
    }
}
