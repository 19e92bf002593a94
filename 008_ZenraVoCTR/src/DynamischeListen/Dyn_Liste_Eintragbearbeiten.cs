/*
 * Provides two Windows Forms dialogs, one to edit an existing row of a dynamic list table and one
 * to add a new row, each with one HuDatenfeldDyn input per data column. Each dialog writes its
 * result back with a single SQL statement through DataAccessSQLClient. On Load each form walks the
 * columns from index 2 on and skips the bookkeeping columns. It picks an input kind from the
 * column's .NET type, then refines label, editability, mandatory flag, validation regex and
 * selection box from TBL_DYNLISTEN_FELDDEFINITIONEN, TBL_FELDDEFINITIONEN, TBL_REGEX and
 * TBL_SELEKTIONEN. Every field's HasChanged event rechecks all fields and enables saving only when
 * each reports IstKorrekt. Saving turns the field list into an UPDATE or INSERT with parameters
 * and closes the dialog with OK, while cancel closes it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZenraVo.DAL;

namespace ZenraVo.CTR.DynamischeListen
{
    /// <summary>
    /// Dialog for changing one DataRow. The constructor reads table name, key and list id from the
    /// row itself, Load builds the inputs, and the save click sends an UPDATE covering only the
    /// fields whose WurdeGeaendert flag is set.
    /// </summary>
    public class Dyn_Liste_Eintragbearbeiten : Form
    {
        /// <summary>
        /// Name of the DataTable the row belongs to, placed verbatim into the UPDATE text as the
        /// target table.
        /// </summary>
        private string tableName;
        /// <summary>
        /// Inputs in the order they were created on Load. The save click iterates this list, so it
        /// stays empty until Load has run.
        /// </summary>
        private List<HuDatenfeldDyn> FeldListe;
        private DataAccessSQLClient Dal;
        /// <summary>
        /// Value of the row's first column, which becomes the ID in the WHERE clause of the UPDATE.
        /// </summary>
        private int PK;
        private string SpalteID;
        /// <summary>
        /// List id read from the row's DynlistenID column and used as the key for the
        /// field-definition lookup in Load.
        /// </summary>
        private int DynlistenID;
        private DataRow RowToEdit;
        private FlowLayoutPanel flowPnl_Felder;
        private Panel panel1;
        private Button btn_Abbruch;
        private Button btn_Speichern;
        private IContainer components = null;
        /// <summary>
        /// Key, ID column name and list id are all taken from pRowToEdit. Column 0 must hold an
        /// integer and the row must have a DynlistenID column, otherwise the conversion or the
        /// indexer throws here.
        /// </summary>
        public Dyn_Liste_Eintragbearbeiten(int PK, DataRow pRowToEdit, DataAccessSQLClient Dal)
        {
            InitializeComponent();
            this.RowToEdit = pRowToEdit;
            this.tableName = RowToEdit.Table.TableName;
            this.Dal = Dal;
            this.PK = Convert.ToInt32(RowToEdit[0].ToString());
            FeldListe = new List<HuDatenfeldDyn>();
            SpalteID = RowToEdit.Table.Columns[1].ColumnName;
            DynlistenID = Convert.ToInt32(RowToEdit["DynlistenID"].ToString());
           
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            DataAccessParameterCollection Par = new DataAccessParameterCollection();
            String SQL = "Update " + tableName + " set ";
            bool Flag = false;
            int Counter = 0;
            //erstelle Update SQL
            foreach (HuDatenfeldDyn Feld in FeldListe)
            {

                if (Feld.WurdeGeaendert)
                {
                    if (Feld.DatenTyp == "BIT")
                    {
                        Flag = true;
                        String Spalte = Feld.Tag.ToString();
                        int Wert = 0;
                        // A checked box yields 1 and anything that converts to false yields 0.
                        if (Convert.ToBoolean(Feld.Wert))
                        {
                            Wert = 1;
                        }
                        SQL += " [" + Spalte + "] = " + Wert + ", ";
                    }
                    else if (Feld.DatenTyp == "DATETIME")
                    {
                        Flag = true;
                        String Spalte = Feld.Tag.ToString();
                        Counter++;
                        // A cleared date is written as SQL NULL rather than as a parameter.
                        if (Feld.Wert != null)
                        {
                            DateTime Wert = Convert.ToDateTime(Feld.Wert.ToString());
                            SQL += " [" + Spalte + "] = @date" + Counter + ", ";
                            Par.Add("@date" + Counter, Wert, SqlDbType.DateTime);
                        }
                        else
                        {
                            SQL += " [" + Spalte + "] = NULL, ";
                        }
                    }
                    else
                    {
                        Flag = true;
                        String Spalte = Feld.Tag.ToString();
                        String Wert = Convert.ToString(Feld.Wert);
                        Counter++;
                        SQL += " [" + Spalte + "] = @wert" + Counter + ", ";
                        Par.Add("@wert" + Counter, Wert, SqlDbType.VarChar);
                    }

                }
            }
            // Drops the comma of the last assignment but keeps the trailing space. For example
            // '... [Name] = @wert1, ' becomes '... [Name] = @wert1 ', so 'Where ID = 7' can follow
            // directly.
            SQL = SQL.Remove(SQL.Length - 2, 1);
            SQL += "Where ID = " + PK.ToString();
            // Every changed field sets Flag, so when nothing was edited no statement is sent, yet
            // the dialog still closes with OK.
            if (Flag)
            {
                Dal.sendStatement(SQL,Par);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns the first TBL_SELEKTIONEN row with the given ID. Any exception, including the
        /// index error raised by Rows[0] when no row matches, is wrapped in a GarbeRa carrying the
        /// SQL, parameters and ID and handed to GarbeRaHandler. The method then returns null.
        /// </summary>
        public DataRow getSelektionByID(int ID)
        {
            DataAccessParameterCollection Par = new DataAccessParameterCollection();

            String SQL = "SELECT * FROM TBL_SELEKTIONEN WHERE ID = @ID";

            try
            {
                Par.Add("@ID", ID, SqlDbType.Int);
                DataTable Table = Dal.getDataTable(SQL, Par);

                DataRow Row = Table.Rows[0];

                return Row;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa huDexept = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                huDexept.Data.Add("SQL", SQL);
                huDexept.Data.Add("Parameter", Par);
                huDexept.Data.Add("ID", ID);
                new GarbeRa.GarbeRaHandler().Handle(huDexept);
            }
            return null;
        }

        /// <summary>
        /// Same pattern for TBL_REGEX: it returns the first row for RegelID, or null after the
        /// exception has been handed to GarbeRaHandler.
        /// </summary>
        public DataRow getRegelByID(int RegelID)
        {
            DataAccessParameterCollection Par = new DataAccessParameterCollection();
            String SQL = "Select * from TBL_REGEX where ID = @REGELID";
            try
            {
                Par.Add("@REGELID", RegelID, SqlDbType.Int);
                DataTable Table = Dal.getDataTable(SQL, Par);
                return Table.Rows[0];
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa huDexept = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                huDexept.Data.Add("SQL", SQL);
                huDexept.Data.Add("Parameter", Par);
                huDexept.Data.Add("RegelID", RegelID);
                new GarbeRa.GarbeRaHandler().Handle(huDexept);
                return null;
            }
        }
        private void btn_Abbruch_Click(object sender, EventArgs e)
        {
            // Cancel leaves the database untouched.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Creates one input per column from index 2 on, leaving out DynlistenID, rowguid and
        /// RowID. Each input is first set up from the column's .NET type and current value, then
        /// overridden by its field definition if one exists. It is then wired to Feld_HasChanged
        /// and added to both FeldListe and the flow panel in column order.
        /// </summary>
        private void Dyn_Liste_Eintragbearbeiten_Load(object sender, EventArgs e)
        {
            DataAccessParameterCollection Par = new DataAccessParameterCollection();
            //alle Spalten außer den ersten beiden Spalten durchgehen
            for (int i = 2; i < RowToEdit.Table.Columns.Count; i++)
            {
                String Spalte = RowToEdit.Table.Columns[i].ColumnName;
                if (Spalte != "DynlistenID" && Spalte != "rowguid" && Spalte != "RowID")
                {
                    HuDatenfeldDyn Feld = new HuDatenfeldDyn();
                    // Tag carries the column name, and the save click reads it back as the column
                    // to update.
                    Feld.Tag = Spalte;
                    Feld.Bezeichnung = Spalte;


                    //wenn die Spalten im DataTable vom Typ bit sind 
                    if (RowToEdit.Table.Columns[i].DataType == typeof(Boolean))
                    {
                        Feld.DatenTyp = "BIT";
                        // A NULL bit is shown as unchecked.
                        if (RowToEdit[i] != DBNull.Value)
                            Feld.bindControl(Convert.ToBoolean(RowToEdit[i].ToString()));
                        else
                            Feld.bindControl(false);
                    }
                    //wenn die Spalten im DataTable vom Typ datetime sind 
                    else if (RowToEdit.Table.Columns[i].DataType == typeof(DateTime))
                    {
                        Feld.DatenTyp = "DATETIME";
                        // A NULL date is not bound at all.
                        if (RowToEdit[i] != DBNull.Value)
                            Feld.bindControl(Convert.ToDateTime(RowToEdit[i].ToString()));
                    }
                    else if (RowToEdit.Table.Columns[i].DataType == typeof(int))
                    {
                        // Allows digits only, with no sign or separator: '42' and the empty string
                        // pass, while '-3' and '4.5' do not.
                        Regex goolge = new Regex(@"^[0-9]*$");
                        Feld.Regel = goolge;
                        Feld.RegelToolTip = "Der eingegebene Wert ist nicht gültig";

                        if (RowToEdit[i] != DBNull.Value)
                        {
                            Feld.bindControl(RowToEdit[i].ToString());
                        }
                        else
                        {
                            Feld.bindControl("");
                        }
                    }
                    else
                    {
                        // Any column type not matched above is treated as text limited to 500
                        // characters.
                        Feld.DatenTyp = "VARCHAR";
                        Feld.txtData.MaxLength = 500;

                        if (RowToEdit[i] != DBNull.Value)
                        {
                            Feld.bindControl(RowToEdit[i].ToString());
                        }
                        else
                        {
                            Feld.bindControl("");
                        }

                    }
                    // Columns that disallow NULL start as mandatory. A field definition below can
                    // replace this.
                    if (!RowToEdit.Table.Columns[i].AllowDBNull)
                    {
                        Feld.Pflichtfeld = true;
                    }

                    Feld.ColorControl = Color.WhiteSmoke;
                    Feld.ColorPflichtfeld1 = Color.White;
                    Feld.ColorPflichtfeld2 = Color.White;

                    //DYN.tabelle TBL_DYNLISTEN_FELDDEFINITIONEN auswerten
                    String SQL = "Select FeldDefinitionsID, Pflichtfeld from TBL_DYNLISTEN_FELDDEFINITIONEN where DynListenID = @DYNLISTENID AND Spalte = @SPALTE";
                    Par.Add("@DYNLISTENID", DynlistenID, SqlDbType.Int);
                    Par.Add("@SPALTE", Spalte, SqlDbType.VarChar);
                    // Field definitions are looked up by list id and column name. They are applied
                    // only when exactly one row matches, so no match or several matches leave the
                    // type-based setup as it is.
                    DataTable FeldTable = Dal.getDataTable(SQL, Par);
                    //wenn nur eine Zeile gefunden wurde
                    if (FeldTable.Rows.Count == 1)
                    {
                        //wert steht immer in der ersten Spalte 
                        Boolean pflichtfeld = Convert.ToBoolean(FeldTable.Rows[0]["Pflichtfeld"].ToString());
                        //Tabelle TBL_FELDDEFINITIONEN auswerten
                        String SQL2 = "Select * from TBL_FELDDEFINITIONEN WHERE ID = @FELDID";
                        // Rows[0][0] is FeldDefinitionsID, the first column of the previous
                        // SELECT.
                        Par.Add("@FELDID", Convert.ToInt32(FeldTable.Rows[0][0].ToString()), SqlDbType.Int);
                        DataTable Table = Dal.getDataTable(SQL2, Par);
                        if (Table.Rows.Count > 0)
                        {
                            DataRow Row = Table.Rows[0];
                            String Feldbezeichnung = Row["Name"].ToString();
                            Boolean EditierbarFlag = Convert.ToBoolean(Row["Editierbar"].ToString());
                            int AnzahlZeilen = Convert.ToInt32(Row["AnzahlZeilen"].ToString());
                            Boolean MaxBreite = Convert.ToBoolean(Row["maximalebreite"].ToString());

                            //wenn RegelID nicht null ist 
                            if (Row["RegexID"] != DBNull.Value)
                            {
                                String RegelID = Row["RegexID"].ToString();
                                DataRow RegelRow = getRegelByID(Convert.ToInt32(RegelID));
                                String REgel = RegelRow["Regex"].ToString();
                                Regex zeichne = new Regex(REgel);
                                String Regelhint = RegelRow["Hint"].ToString();
                                Feld.Regel = zeichne;
                                Feld.RegelToolTip = Regelhint;
                            }
                            Boolean SelectionBox = Convert.ToBoolean(Row["SelectionBox"]);
                            //wenn SelectionID nicht leer ist
                            if (Row["SelectionID"].ToString() != "" && SelectionBox)
                            {
                                String SelektionID = Row["SelectionID"].ToString();
                                DataRow SelektionRow = getSelektionByID(Convert.ToInt32(SelektionID));
                                String Selektion = SelektionRow["SQLStatement"].ToString();

                                Feld.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLStatement;
                                Feld.AuswahlBoxSQLSpalteID = SelektionRow["ColumnNameID"].ToString();
                                Feld.AuswahlBoxSQLSpalteVALUE = SelektionRow["ColumnNameValue"].ToString();
                                String Spaltennamen = SelektionRow["VisibleColumnNames"].ToString();
                                String[] Spalten = Spaltennamen.Split(',');
                                Feld.AuswahlBoxSQLSpaltenVisible = Spalten;

                                Feld.AuswahlBoxSQL = Selektion;
                                Feld.DAL = this.Dal;
                            }

                            Feld.Bezeichnung = Feldbezeichnung;
                            Feld.Editierbar = EditierbarFlag;
                            Feld.Anzahl_Zeilen = AnzahlZeilen;
                            Feld.MaximaleBreite = MaxBreite;
                            // The definition's mandatory flag overrides the one derived from
                            // AllowDBNull earlier.
                            Feld.Pflichtfeld = pflichtfeld;
                        }
                    }
                    Feld.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(Feld_HasChanged);
                    FeldListe.Add(Feld);
                    Feld.Height = 24;
                    // A field that is invalid from the start disables saving until Feld_HasChanged
                    // finds every field valid.
                    if (!Feld.IstKorrekt)
                    {
                        btn_Speichern.Enabled = false;
                    }
                    flowPnl_Felder.Controls.Add(Feld);
                }
            }
        }
        /// <summary>
        /// Runs on each field change and rechecks all inputs, not just the sender. Fixing one field
        /// therefore re-enables saving only if no other field is still invalid. The exact type test
        /// skips the panel's other controls and any subclass of HuDatenfeldDyn.
        /// </summary>
        private void Feld_HasChanged(object sender, EventArgs e)
        {
            bool alleKorrekt = true;
            foreach (Control c in flowPnl_Felder.Controls)
            {

                if (c.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn Feld = (HuDatenfeldDyn)c;
                    if (!Feld.IstKorrekt)
                    {
                        alleKorrekt = false;
                    }
                }
            }
            if (alleKorrekt)
                btn_Speichern.Enabled = true;
            else
                btn_Speichern.Enabled = false;
        }

        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base form
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The field panel fills the form and flows top-down, and the button strip is docked to the
        /// bottom. AutoSize on panel and form lets the dialog grow with the number of inputs added
        /// in Load. The button and Load handlers are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowPnl_Felder = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.btn_Abbruch = new Button();
            this.btn_Speichern = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPnl_Felder
            // 
            this.flowPnl_Felder.AutoSize = true;
            this.flowPnl_Felder.Dock = DockStyle.Fill;
            this.flowPnl_Felder.FlowDirection = FlowDirection.TopDown;
            this.flowPnl_Felder.Location = new Point(0, 0);
            this.flowPnl_Felder.Name = "flowPnl_Felder";
            this.flowPnl_Felder.Size = new Size(430, 42);
            this.flowPnl_Felder.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Abbruch);
            this.panel1.Controls.Add(this.btn_Speichern);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 42);
            this.panel1.MinimumSize = new Size(430, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(430, 60);
            this.panel1.TabIndex = 2;
            // 
            // btn_Abbruch
            // 
            this.btn_Abbruch.Location = new Point(343, 25);
            this.btn_Abbruch.Name = "btn_Abbruch";
            this.btn_Abbruch.Size = new Size(75, 23);
            this.btn_Abbruch.TabIndex = 1;
            this.btn_Abbruch.Text = "Abbrechen";
            this.btn_Abbruch.UseVisualStyleBackColor = true;
            this.btn_Abbruch.Click += new EventHandler(this.btn_Abbruch_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Location = new Point(12, 25);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new Size(75, 23);
            this.btn_Speichern.TabIndex = 0;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new EventHandler(this.btn_Speichern_Click);
            // 
            // Dyn_Liste_Eintragbearbeiten
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(430, 102);
            this.Controls.Add(this.flowPnl_Felder);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dyn_Liste_Eintragbearbeiten";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Eintrag bearbeiten";
            this.Load += new EventHandler(this.Dyn_Liste_Eintragbearbeiten_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Dialog for adding a row. Load builds one input per column and records the column list, and
    /// the save click sends one INSERT. That INSERT writes the given PK into the second column,
    /// followed by every input's value whether changed or not.
    /// </summary>
    public class Dyn_Liste_NeuerEintrag : Form
    {
        private string tableName;
        /// <summary>
        /// Collects ',[col]' entries during Load, and its leading comma is stripped into
        /// Spaltennamen.
        /// </summary>
        private StringBuilder Spaltenbuilder;
        /// <summary>
        /// Bracketed, comma-separated column list for the INSERT, e.g. '[Name],[Datum]'. It is set
        /// at the end of Load, so saving depends on Load having completed.
        /// </summary>
        private string Spaltennamen;
        private List<HuDatenfeldDyn> FeldListe;
        private DataAccessSQLClient Dal;
        /// <summary>
        /// Value written into the column named by SpalteID in the new row.
        /// </summary>
        private int PK;
        /// <summary>
        /// Name of the table's second column, which is listed first in the INSERT.
        /// </summary>
        private string SpalteID;
        /// <summary>
        /// Taken in Load from the first existing row, or from the table's DYNTABLEID extended
        /// property when the table is empty.
        /// </summary>
        private int DynlistenID;
        private DataTable Table_toAddRow;
        private Panel panel1;
        private Button btn_Abbruch;
        private Button btn_Speichern;
        private FlowLayoutPanel flowPnl_Felder;
        private IContainer components = null;
        /// <summary>
        /// Unlike the edit dialog, this one needs no rows in the table; the list id is resolved in
        /// Load.
        /// </summary>
        public Dyn_Liste_NeuerEintrag(int PK, DataTable pTable_toAddRow, DataAccessSQLClient Dal)
        {
            InitializeComponent();
            this.Dal = Dal;
            this.Table_toAddRow = pTable_toAddRow;
            this.PK = PK;
            FeldListe = new List<HuDatenfeldDyn>();
            tableName = Table_toAddRow.TableName;
            SpalteID = Table_toAddRow.Columns[1].ColumnName;

        }
        //**************  ereignissbehandlung  ***************
        private void Feld_HasChanged(object sender, EventArgs e)
        {
            bool alleKorrekt = true;
            foreach (Control c in flowPnl_Felder.Controls)
            {

                if (c.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn Feld = (HuDatenfeldDyn)c;
                    if (!Feld.IstKorrekt)
                    {
                        alleKorrekt = false;
                    }
                }
            }
            if (alleKorrekt)
                btn_Speichern.Enabled = true;
            else
                btn_Speichern.Enabled = false;
        }
        private void btnSpeichern_Click(object sender, EventArgs e)
        {

            DataAccessParameterCollection Par = new DataAccessParameterCollection();
            StringBuilder FelderStringBuilder = new StringBuilder("");
            int count = 1;
            foreach (HuDatenfeldDyn Feld in FeldListe)
            {
                //wenn die Spalten im DataTable vom Typ bit sind 
                if (Feld.DatenTyp == "BIT")
                {
                    int wert = 0;
                    if (Convert.ToBoolean(Feld.Wert))
                    {
                        wert = 1;
                    }
                    FelderStringBuilder.Append("," + wert);
                }
                //wenn die Spalten im DataTable vom Typ datetime sind 
                else if (Feld.DatenTyp == "DATETIME")
                {
                    string wert = "";
                    if (Feld.Wert != null)
                    {
                        // Only the short date string is passed, so the time part of the value is
                        // dropped.
                        wert = Convert.ToDateTime(Feld.Wert.ToString()).ToShortDateString();
                        Par.Add("@datetimeparam" + count, wert, SqlDbType.DateTime);
                        FelderStringBuilder.Append(",@datetimeparam" + count);
                        count++;
                    }

                    else
                    {
                        FelderStringBuilder.Append(",NULL");
                    }
                }
                else
                {
                    // A null text value is written as a one-space string literal rather than NULL.
                    if (Feld.Wert != null)
                    {
                        Par.Add("@wertparam" + count, Feld.Wert.ToString(), SqlDbType.VarChar);
                        FelderStringBuilder.Append(",@wertparam" + count);
                        count++;
                    }
                    else
                        FelderStringBuilder.Append(",' '");
                }
            }
            // Strips the leading comma, so ',1,@wertparam1' becomes '1,@wertparam1'.
            String Felder = FelderStringBuilder.ToString().Remove(0, 1);
            // PK comes first to match SpalteID at the head of the column list. For example, table
            // T, ID column Nr and PK 5 give 'Insert into T(Nr,[Aktiv],[Name]) VALUES
            // (5,1,@wertparam1)'.
            String SQL = "Insert into " + tableName + "(" + SpalteID + "," + Spaltennamen + ") VALUES (" + PK.ToString() + "," + Felder + ")";
            Dal.sendStatement(SQL, Par);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Same lookup as in the edit dialog: the first matching TBL_SELEKTIONEN row, or null after
        /// the exception has been reported.
        /// </summary>
        public DataRow getSelektionByID(int ID)
        {
            DataAccessParameterCollection Par = new DataAccessParameterCollection();

            String SQL = "SELECT * FROM TBL_SELEKTIONEN WHERE ID = @ID";

            try
            {
                Par.Add("@ID", ID, SqlDbType.Int);
                DataTable Table = Dal.getDataTable(SQL, Par);

                DataRow Row = Table.Rows[0];

                return Row;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa huDexept = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                huDexept.Data.Add("SQL", SQL);
                huDexept.Data.Add("Parameter", Par);
                huDexept.Data.Add("ID", ID);
                new GarbeRa.GarbeRaHandler().Handle(huDexept);
            }
            return null;
        }

        /// <summary>
        /// Returns the first matching TBL_REGEX row, or null after the exception has been reported.
        /// </summary>
        public DataRow getRegelByID(int RegelID)
        {
            DataAccessParameterCollection Par = new DataAccessParameterCollection();
            String SQL = "Select * from TBL_REGEX where ID = @REGELID";
            try
            {
                Par.Add("@REGELID", RegelID, SqlDbType.Int);
                DataTable Table = Dal.getDataTable(SQL, Par);
                return Table.Rows[0];
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa huDexept = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                huDexept.Data.Add("SQL", SQL);
                huDexept.Data.Add("Parameter", Par);
                huDexept.Data.Add("RegelID", RegelID);
                new GarbeRa.GarbeRaHandler().Handle(huDexept);
                return null;
            }
        }
        private void btn_Abbruch_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Resolves the list id, then builds the inputs with the same column filter and definition
        /// lookup as the edit dialog. Here the inputs start empty and every field is mandatory by
        /// default. Each accepted column is also added to Spaltenbuilder, which keeps the column
        /// list and FeldListe in step.
        /// </summary>
        private void Dyn_Liste_NeuerEintrag_Load(object sender, EventArgs e)
        {
            DataAccessParameterCollection Par = new DataAccessParameterCollection();
            // An empty table has no row to read DynlistenID from, so the id then comes from the
            // DYNTABLEID extended property.
            if (Table_toAddRow.Rows.Count > 0)
                DynlistenID = Convert.ToInt32(Table_toAddRow.Rows[0]["DynlistenID"].ToString());
            else
            {
                DynlistenID = Convert.ToInt32(Table_toAddRow.ExtendedProperties["DYNTABLEID"].ToString());
            }
            Spaltenbuilder = new StringBuilder("");
            Spaltennamen = "";
            //alle Spalten außer den ersten beiden Spalten durchgehen
            for (int i = 2; i < Table_toAddRow.Columns.Count; i++)
            {
                String Spalte = Table_toAddRow.Columns[i].ColumnName;
                if (Spalte != "DynlistenID" && Spalte != "rowguid" && Spalte != "RowID")
                {
                    HuDatenfeldDyn Feld = new HuDatenfeldDyn();
                    Feld.Bezeichnung = Spalte;
                    // Every new field starts mandatory, and only a matching field definition can
                    // make it optional.
                    Feld.Pflichtfeld = true;
                    Spaltenbuilder.Append(",[" + Spalte + "]");


                    //wenn die Spalten im DataTable vom Typ bit sind 
                    if (Table_toAddRow.Columns[i].DataType == typeof(Boolean))
                    {
                        Feld.DatenTyp = "BIT";
                        Feld.bindControl(false);

                    }
                    //wenn die Spalten im DataTable vom Typ datetime sind 
                    else if (Table_toAddRow.Columns[i].DataType == typeof(DateTime))
                    {
                        Feld.DatenTyp = "DATETIME";

                    }
                    else if (Table_toAddRow.Columns[i].DataType == typeof(int))
                    {
                        // Integer columns get the digits-only rule but are saved as text
                        // parameters through the VARCHAR branch.
                        Regex goolge = new Regex(@"^[0-9]*$");
                        Feld.Regel = goolge;
                        Feld.RegelToolTip = "Der eingegebene Wert ist nicht gültig";
                        Feld.DatenTyp = "VARCHAR";
                        Feld.bindControl("");


                    }
                    else
                    {

                        // Text and other types stay unbound here unless a matching field
                        // definition binds them below.
                        Feld.DatenTyp = "VARCHAR";

                    }
                    if (!Table_toAddRow.Columns[i].AllowDBNull)
                    {
                        Feld.Pflichtfeld = true;
                    }

                    Feld.ColorControl = Color.WhiteSmoke;
                    Feld.ColorPflichtfeld1 = Color.White;
                    Feld.ColorPflichtfeld2 = Color.White;

                    //DYN.tabelle TBL_DYNLISTEN_FELDDEFINITIONEN auswerten
                    String SQL = "Select FeldDefinitionsID,Pflichtfeld from TBL_DYNLISTEN_FELDDEFINITIONEN where DynListenID = @DYNLISTENID AND Spalte = @SPALTE";
                    Par.Add("@DYNLISTENID", DynlistenID, SqlDbType.Int);
                    Par.Add("@SPALTE", Spalte, SqlDbType.VarChar);
                    DataTable FeldTable = Dal.getDataTable(SQL, Par);
                    //wenn nur eine Zeile gefunden wurde
                    if (FeldTable.Rows.Count == 1)
                    {
                        //wert steht immer in der ersten Spalte 
                        Boolean pflichtfeld = Convert.ToBoolean(FeldTable.Rows[0]["Pflichtfeld"].ToString());
                        //Tabelle TBL_FELDDEFINITIONEN auswerten
                        String SQL2 = "Select * from TBL_FELDDEFINITIONEN WHERE ID = @FELDID";
                        Par.Add("@FELDID", Convert.ToInt32(FeldTable.Rows[0][0].ToString()), SqlDbType.Int);
                        DataTable Table = Dal.getDataTable(SQL2, Par);
                        if (Table.Rows.Count > 0)
                        {
                            DataRow Row = Table.Rows[0];
                            String Feldbezeichnung = Row["Name"].ToString();
                            Boolean EditierbarFlag = Convert.ToBoolean(Row["Editierbar"].ToString());
                            int AnzahlZeilen = Convert.ToInt32(Row["AnzahlZeilen"].ToString());
                            Boolean MaxBreite = Convert.ToBoolean(Row["maximalebreite"].ToString());

                            //wenn RegelID nicht null ist 
                            if (Row["RegexID"] != DBNull.Value)
                            {
                                String RegelID = Row["RegexID"].ToString();
                                DataRow RegelRow = getRegelByID(Convert.ToInt32(RegelID));
                                String REgel = RegelRow["Regex"].ToString();
                                Regex zeichne = new Regex(REgel);
                                String Regelhint = RegelRow["Hint"].ToString();
                                Feld.Regel = zeichne;
                                Feld.RegelToolTip = Regelhint;
                            }
                            else
                            {
                                // Without a RegexID the rule is cleared, so an integer column with
                                // a definition loses its digits-only check.
                                Feld.Regel = null;
                            }
                            Boolean SelectionBox = Convert.ToBoolean(Row["SelectionBox"]);
                            //wenn SelectionID nicht leer ist
                            if (Row["SelectionID"].ToString() != "" && SelectionBox)
                            {
                                String SelektionID = Row["SelectionID"].ToString();
                                DataRow SelektionRow = getSelektionByID(Convert.ToInt32(SelektionID));
                                String Selektion = SelektionRow["SQLStatement"].ToString();

                                Feld.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.SQLStatement;
                                Feld.AuswahlBoxSQLSpalteID = SelektionRow["ColumnNameID"].ToString();
                                Feld.AuswahlBoxSQLSpalteVALUE = SelektionRow["ColumnNameValue"].ToString();
                                // This local hides the Spaltennamen field inside this block, so
                                // the field is not changed here.
                                String Spaltennamen = SelektionRow["VisibleColumnNames"].ToString();
                                String[] Spalten = Spaltennamen.Split(',');
                                Feld.AuswahlBoxSQLSpaltenVisible = Spalten;

                                Feld.AuswahlBoxSQL = Selektion;
                                Feld.DAL = this.Dal;
                            }

                            Feld.Bezeichnung = Feldbezeichnung;
                            Feld.Editierbar = EditierbarFlag;
                            Feld.Anzahl_Zeilen = AnzahlZeilen;
                            Feld.MaximaleBreite = MaxBreite;
                            Feld.Pflichtfeld = pflichtfeld;
                            Feld.bindControl(null, null);
                        }
                    }
                    Feld.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(Feld_HasChanged);
                    FeldListe.Add(Feld);
                    Feld.Height = 24;
                    if (!Feld.IstKorrekt)
                    {
                        btn_Speichern.Enabled = false;
                    }
                    flowPnl_Felder.Controls.Add(Feld);
                }
            }
            // Removes the leading comma from the collected list, so ',[Name],[Datum]' becomes
            // '[Name],[Datum]'.
            Spaltennamen = Spaltenbuilder.ToString().Remove(0, 1);
        }

        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base form
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same layout as the edit dialog, with the save button wired to btnSpeichern_Click and the
        /// title 'Neuer Eintrag'.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btn_Abbruch = new Button();
            this.btn_Speichern = new Button();
            this.flowPnl_Felder = new FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Abbruch);
            this.panel1.Controls.Add(this.btn_Speichern);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 42);
            this.panel1.MinimumSize = new Size(430, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(430, 60);
            this.panel1.TabIndex = 4;
            // 
            // btn_Abbruch
            // 
            this.btn_Abbruch.Location = new Point(343, 25);
            this.btn_Abbruch.Name = "btn_Abbruch";
            this.btn_Abbruch.Size = new Size(75, 23);
            this.btn_Abbruch.TabIndex = 1;
            this.btn_Abbruch.Text = "Abbrechen";
            this.btn_Abbruch.UseVisualStyleBackColor = true;
            this.btn_Abbruch.Click += new EventHandler(this.btn_Abbruch_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Location = new Point(12, 25);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new Size(75, 23);
            this.btn_Speichern.TabIndex = 0;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new EventHandler(this.btnSpeichern_Click);
            // 
            // flowPnl_Felder
            // 
            this.flowPnl_Felder.AutoSize = true;
            this.flowPnl_Felder.Dock = DockStyle.Fill;
            this.flowPnl_Felder.FlowDirection = FlowDirection.TopDown;
            this.flowPnl_Felder.Location = new Point(0, 0);
            this.flowPnl_Felder.Name = "flowPnl_Felder";
            this.flowPnl_Felder.Size = new Size(430, 42);
            this.flowPnl_Felder.TabIndex = 3;
            // 
            // Dyn_Liste_NeuerEintrag
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(430, 102);
            this.Controls.Add(this.flowPnl_Felder);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dyn_Liste_NeuerEintrag";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Neuer Eintrag";
            this.Load += new EventHandler(this.Dyn_Liste_NeuerEintrag_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
