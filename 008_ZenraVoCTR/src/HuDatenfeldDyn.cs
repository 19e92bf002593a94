using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// A field that allows the user to input text, a number, a date or a yes/no value,
    /// optionally chosen from a selection box (SQL statement, DataTable or an event of the form).
    /// </summary>
    public class HuDatenfeldDyn : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.Label lblBezeichnung;
        public System.Windows.Forms.TextBox txtData;
        private System.ComponentModel.IContainer components;
        private PictureBox pbNoRights, pbWarning, pbError, pbChanged;
        private ToolTip toolTip1;
        private Button btnSelect, btnCancel;
        private CheckBox cbData;
        private DateTimePicker dtpData;
        private Label lblHideDate;

        /// <summary>
        /// Use this eventhandler to be notified when the value has changed.
        /// </summary>
        public event HasChangedEventHandler HasChanged;
        public delegate void HasChangedEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Use this eventhandler to show another forms for selection;
        /// </summary>
        public event AuswahlboxClickedEventHandler AuswahlboxClicked;
        public delegate void AuswahlboxClickedEventHandler(object sender, System.EventArgs e);

        public event EnterPressed Enterpressed;
        public delegate void EnterPressed(object sender, KeyPressEventArgs e);

        /// <summary>
        /// Aufzählung der existierenden AuswahlBoxTypen. Die Formulare nennen dieselben Typen unter
        /// verschiedenen Namen; gleichbedeutende Namen haben denselben Wert.
        /// </summary>
        public enum EnumAuswahlBoxTyp
        {
            /// <summary>Es existiert keine AuswahlBox</summary>
            Keine = 0,
            keine = 0, kein = 0, KEINE = 0, None = 0, NONE = 0, Ohne = 0, Nein = 0, NEIN = 0, KeineBox = 0,
            KeineAuswahl = 0, KeineAuswahlBox = 0, AuswahlFeldKeine = 0, NICHT_VORHANDEN = 0, SelectionBoxNone = 0,
            Undefiniert = 0, Standard = 0, StandardBox = 0, Nur_Text = 0, Textbox = 0, VarText = 0, Fest = 0,
            ManuelleEingabe = 0, manueleListe = 0, DropDownList = 0, Combo = 0, WIE_SQL = 0, SQLAbfrage = 0,
            AuswahlBoxTyp_SQL = 0,
            /// <summary>Statt AuswahlBox wird über einen Dialog nur eine Spaltenauswahl angezeigt</summary>
            Spaltenselektion = 1,
            /// <summary>Die AuswahlBox wird mit einem geschlossenen SQL-Statement gefüllt</summary>
            SQLStatement = 2,
            SQL = 2, AuswahlBox = 2, Auswahlbox = 2, Auswahlliste = 2, Liste = 2, ListeReadOnly = 2, SQLListe = 2,
            SQLComboBox = 2, Combobox = 2, SelectionBoxDropDownList = 2, OptionalAuswahl = 2, TEXT_AUSWAHL = 2,
            Editierbar = 2, Plus = 2, Manuel = 2, Contextmenu = 2, OBJEKTE = 2, Group_By_SQL = 2, AuswahlBoxGrid = 2,
            UserControl = 2,
            /// <summary>Eine AuswahlBox, die als Event der Hauptform übergeben wird</summary>
            UserDefinedEvent = 3,
            FORM = 3, AuswahlBox_Gross = 3,
            /// <summary>Die AuswahlBox wird mit der übergebenen AuswahlboxDatatable gefüllt</summary>
            DataTable = 4,
            Dynamisch = 4, DropDownListService = 4
        }

        #region Felder
        string _datentyp = null;
        string _spaltenname = null;
        string _bezeichnung = null;
        string _default = null;
        int _maxlength = 450;
        bool _masked = false;
        int anzahl_Zeilen = 1;
        bool maximalebreite = false;
        int felddefinitionID;

        Color _colorPflichtfeld1 = Color.IndianRed;
        Color _colorPflichtfeld2 = Color.Yellow;
        Color _colorControl = Color.WhiteSmoke;

        bool _sichtbar = false;
        bool _pflichtfeld = false;
        bool _editierbar = false;
        bool _berechtigt = false;
        bool _istKorrekt = false;

        EnumAuswahlBoxTyp _auswahlboxtyp = EnumAuswahlBoxTyp.Keine;
        string _auswahlboxSQLStatement = null;
        string[] _auswahlboxSQLSpaltenVisible = null;
        string _auswahlboxSQLSpalteID = null;
        string _auswahlboxSQLSpalteVALUE = null;
        Size _auswahlboxSize = new Size(0, 0);
        DataTable _auswahlboxDatatable = null;
        ColumnHeaderAutoResizeStyle _columnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;

        object _wertAlt = null;
        object _wertNeu = null;
        object _wertID = null;
        object _wertIDAlt = null;

        Regex _regex = null;
        string _regexhint = null;

        CTRDB db = null;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// The data acess layer. Necessary when using an Auswahlbox.
        /// </summary>
        public DataAccessSQLClient DAL
        {
            get { return db != null ? db.DAL : null; }
            set { db = new CTRDB(value); }
        }

        /// <summary>
        /// Expand the field over the whole control. This does only work if the kind of data is a string or a number.
        /// </summary>
        public bool MaximaleBreite
        {
            get { return maximalebreite; }
            set
            {
                if (istText())
                {
                    maximalebreite = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The amount of rows. This does only work if the kind of data is a string
        /// </summary>
        public int Anzahl_Zeilen
        {
            get { return anzahl_Zeilen; }
            set
            {
                if (istText() && value > 0)
                {
                    anzahl_Zeilen = value;
                    txtData.Multiline = anzahl_Zeilen > 1;
                    txtData.ScrollBars = anzahl_Zeilen > 1 ? ScrollBars.Vertical : ScrollBars.None;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The max amount of chars that can be input.
        /// </summary>
        public int MaxLength
        {
            get { return _maxlength; }
            set { _maxlength = value; txtData.MaxLength = _maxlength; }
        }

        /// <summary>
        /// Determines wether the input will be visible as written text or not.
        /// </summary>
        public bool Maskiert
        {
            get { return _masked; }
            set { _masked = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// Specify Type of SelectionBox
        /// </summary>
        public EnumAuswahlBoxTyp AuswahlBoxTyp
        {
            get { return _auswahlboxtyp; }
            set { _auswahlboxtyp = value; this.Invalidate(); }
        }

        /// <summary>
        /// SQL-Statement for the Auswahlbox.
        /// </summary>
        public string AuswahlBoxSQL
        {
            get { return _auswahlboxSQLStatement; }
            set { _auswahlboxSQLStatement = value; }
        }

        /// <summary>
        /// Array of columns that should be shown.
        /// </summary>
        public string[] AuswahlBoxSQLSpaltenVisible
        {
            get { return _auswahlboxSQLSpaltenVisible; }
            set { _auswahlboxSQLSpaltenVisible = value; }
        }

        /// <summary>
        /// Name of the column that should determine the ID.
        /// </summary>
        public string AuswahlBoxSQLSpalteID
        {
            get { return _auswahlboxSQLSpalteID; }
            set { _auswahlboxSQLSpalteID = value; }
        }

        /// <summary>
        /// Name of the column that should determine the visible field text.
        /// </summary>
        public string AuswahlBoxSQLSpalteVALUE
        {
            get { return _auswahlboxSQLSpalteVALUE; }
            set { _auswahlboxSQLSpalteVALUE = value; }
        }

        /// <summary>
        /// Size for the auswahlbox form.
        /// </summary>
        public Size AuswahlBoxSize
        {
            get { return _auswahlboxSize; }
            set { _auswahlboxSize = value; }
        }

        /// <summary>
        /// The rows of the Auswahlbox when they are given by the form instead of an SQL-Statement.
        /// </summary>
        public DataTable AuswahlboxDatatable
        {
            get { return _auswahlboxDatatable; }
            set { _auswahlboxDatatable = value; }
        }

        /// <summary>
        /// How the columns of the Auswahlbox are sized.
        /// </summary>
        public ColumnHeaderAutoResizeStyle ColumnResizeStyle
        {
            get { return _columnResizeStyle; }
            set { _columnResizeStyle = value; }
        }

        /// <summary>
        /// The color of the invalid input.
        /// </summary>
        public Color ColorPflichtfeld1
        {
            get { return _colorPflichtfeld1; }
            set { _colorPflichtfeld1 = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The color of the valid input of a required field.
        /// </summary>
        public Color ColorPflichtfeld2
        {
            get { return _colorPflichtfeld2; }
            set { _colorPflichtfeld2 = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The color of the container.
        /// </summary>
        public Color ColorControl
        {
            get { return _colorControl; }
            set { _colorControl = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The ID of the connected "Felddefiniton-Entry" in the databse.
        /// </summary>
        public int FeldDefinitionID
        {
            get { return felddefinitionID; }
            set { felddefinitionID = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The kind of data that should be shown: VARCHAR, INTEGER, DOUBLE, BIT or DATETIME.
        /// </summary>
        public string DatenTyp
        {
            get { return _datentyp; }
            set { _datentyp = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The name of the column in the database table which should be controlled with this field.
        /// </summary>
        public string Spaltenname
        {
            get { return _spaltenname; }
            set { _spaltenname = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The description of this field.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { _bezeichnung = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The default value of this field.
        /// </summary>
        public string Default
        {
            get { return _default; }
            set { _default = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// Determines wether this field should be rendered or not.
        /// </summary>
        public bool Sichtbar
        {
            get { return _sichtbar; }
            set { _sichtbar = value; this.Visible = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// Determines wether the User is able to modify the value or not.
        /// </summary>
        public bool Editierbar
        {
            get { return _editierbar; }
            set { _editierbar = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// Determines wether this field us optional or not.
        /// </summary>
        public bool Pflichtfeld
        {
            get { return _pflichtfeld; }
            set { _pflichtfeld = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// Determines wether the using has the right to modify this field.
        /// </summary>
        public bool Berechtigt
        {
            get { return _berechtigt; }
            set { _berechtigt = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// The ID of the value (the ID column of the selected Auswahlbox row).
        /// </summary>
        public object WertID
        {
            get { return _wertID; }
            set { _wertID = value; }
        }

        /// <summary>
        /// The ID the field was bound with.
        /// </summary>
        public object WertIDAlt
        {
            get { return _wertIDAlt; }
        }

        /// <summary>
        /// The value of the field.
        /// </summary>
        public object Wert
        {
            get { return _wertNeu; }
            set { _wertNeu = value; this.Invalidate(); }
        }

        /// <summary>
        /// The value the field was bound with.
        /// </summary>
        public object WertAlt
        {
            get { return _wertAlt; }
        }

        /// <summary>
        /// A regular expression for matching the input value.
        /// </summary>
        public Regex Regel
        {
            get { return _regex; }
            set { _regex = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// A tooltip in case the input is invalid.
        /// </summary>
        public string RegelToolTip
        {
            get { return _regexhint; }
            set { _regexhint = value; if (!DesignMode) this.Invalidate(); }
        }

        /// <summary>
        /// Represents the changing state of the field. An icon will be rendered if there is a change.
        /// </summary>
        public bool WurdeGeaendert
        {
            get
            {
                if (!Sichtbar || (_wertAlt == null && _wertNeu == null))
                    return false;
                if (_wertAlt == null)
                    return Convert.ToString(_wertNeu).Length != 0;
                if (_wertNeu == null)
                    return _wertAlt.ToString().Length != 0;
                // Datumswerte enthalten auch Zeitanteile, daher nur das kurze Datum vergleichen
                if (istTyp("DATETIME") && _wertAlt.ToString().Length > 0)
                    return !Convert.ToDateTime(_wertNeu.ToString()).ToShortDateString().Equals(Convert.ToDateTime(_wertAlt.ToString()).ToShortDateString());
                return !_wertNeu.ToString().Equals(_wertAlt.ToString());
            }
        }

        /// <summary>
        /// Is the value correct?
        /// </summary>
        public bool IstKorrekt
        {
            get
            {
                // If it is a bool, it doesn't matter if it is selected or not
                if (istTyp("BIT"))
                    return true;
                if (!istText() && !istTyp("DATETIME"))
                    return _istKorrekt;
                // Wenn es ein Pflichtfeld ist, dann darf der Wert nicht null sein
                if (_pflichtfeld && _wertNeu == null)
                    return false;
                // Ein leeres Feld, das kein Pflichtfeld ist, ist korrekt; sonst muss der Wert der Regel entsprechen
                if (_regex == null || _wertNeu == null)
                    return true;
                return _regex.Match(Wert.ToString()).Success;
            }
        }
        #endregion

        #region Konstruktoren
        public HuDatenfeldDyn()
        {
            InitializeComponent();
            resetControlToDefaults(true);
        }

        public HuDatenfeldDyn(DataAccessSQLClient pdal) : this()
        {
            db = new CTRDB(pdal);
        }

        /// <summary>
        /// Verbindet das Feld mit der Datenbank und holt die Bezeichnung des Feldes mit dem CodeFlag.
        /// </summary>
        public void SetControl(DataAccessSQLClient pDal, string pCodeFlag)
        {
            db = new CTRDB(pDal);
            String name = db.GetFeldName(pCodeFlag);
            if (name != null)
                _bezeichnung = name;
            this.Invalidate();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.lblBezeichnung = new Label { AutoEllipsis = true, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, Location = new Point(0, 2), Size = new Size(168, 20), Name = "lblBezeichnung", TextAlign = ContentAlignment.MiddleLeft };
            this.txtData = new TextBox { BackColor = Color.White, Location = new Point(172, 2), MaxLength = 100, Size = new Size(188, 20), Name = "txtData" };
            this.cbData = new CheckBox { AutoSize = true, Location = new Point(172, 6), Size = new Size(15, 14), Name = "cbData" };
            this.dtpData = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(172, 2), Size = new Size(188, 20), Name = "dtpData" };
            this.lblHideDate = new Label { BackColor = Color.White, Location = new Point(174, 5), Size = new Size(154, 14), Name = "lblHideDate" };
            this.btnCancel = new Button { BackColor = Color.White, FlatStyle = FlatStyle.Flat, Image = Properties.Resources.cancel, Location = new Point(364, 2), Size = new Size(20, 20), Name = "btnCancel" };
            this.btnSelect = new Button { BackColor = Color.White, FlatStyle = FlatStyle.Flat, Image = Properties.Resources.Selektion, Location = new Point(364, 2), Size = new Size(20, 20), Name = "btnSelect" };
            this.pbChanged = newIcon(Properties.Resources.f_pencil, 150, "pbChanged");
            this.pbError = newIcon(Properties.Resources.WarningHSRed, 342, "pbError");
            this.pbWarning = newIcon(Properties.Resources.WarningHS, 342, "pbWarning");
            this.pbNoRights = newIcon(Properties.Resources.gesperrt, 150, "pbNoRights");
            this.btnCancel.FlatAppearance.BorderColor = Color.Silver;
            this.btnSelect.FlatAppearance.BorderColor = Color.Silver;

            this.txtData.TextChanged += new EventHandler(this.txtData_TextChanged);
            this.txtData.KeyPress += new KeyPressEventHandler(this.txtData_KeyPress);
            this.cbData.CheckedChanged += new EventHandler(this.cbData_CheckedChanged);
            this.dtpData.ValueChanged += new EventHandler(this.dtpData_ValueChanged);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);

            this.SuspendLayout();
            // Das Feld setzt seine Teile in festen Pixeln (drawControl); skaliert die Form sie mit ihrer
            // Schrift (Mono), lägen Auswahl- und Löschknopf außerhalb des Feldes.
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.AddRange(new Control[] { btnCancel, lblHideDate, dtpData, cbData, btnSelect, pbChanged, pbError, pbWarning, pbNoRights, txtData, lblBezeichnung });
            this.Name = "HuDatenfeldDyn";
            this.Size = new Size(392, 24);
            this.Paint += new PaintEventHandler(this.HuDatenfeldDyn_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static PictureBox newIcon(Image image, int x, string name)
        {
            return new PictureBox { BackColor = Color.Transparent, Image = image, Location = new Point(x, 4), Size = new Size(16, 16), SizeMode = PictureBoxSizeMode.StretchImage, Name = name, TabStop = false, Visible = false };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Operationen
        private bool istTyp(string typ)
        {
            return _datentyp != null && _datentyp.ToUpper().Equals(typ);
        }

        private bool istText()
        {
            return istTyp("VARCHAR") || istTyp("INTEGER") || istTyp("DOUBLE");
        }

        /// <summary>
        /// Setzt alle Felder auf die Standardwerte zurück.
        /// damit können diese nach einem durchlauf wieder neu gesetzt werden.
        /// </summary>
        public void resetControlToDefaults(bool redraw)
        {
            _datentyp = "VARCHAR";
            _sichtbar = true;
            this.Visible = _sichtbar;
            _pflichtfeld = false;
            _bezeichnung = this.Name;
            _spaltenname = "";
            _editierbar = true;
            _berechtigt = true;
            _masked = false;
            _wertAlt = _wertNeu;
            this.anzahl_Zeilen = 1;

            if (redraw)
                this.Invalidate();
        }

        /// <summary>
        /// Bindet ID und Wert an das Feld; beide gelten danach als unverändert.
        /// </summary>
        public void bindControl(object pid, object pvalue)
        {
            if (_sichtbar)
            {
                _wertID = pid;
                _wertIDAlt = pid;
                bindControl(pvalue);
            }
        }

        /// <summary>
        /// Dieser Befehl muss benutzt werden, um dem Feld einen Wert zuzuweisen, damit die
        /// Formatierung des Datentyps bei der Darstellung berücksichtigt werden kann.
        /// </summary>
        public void bindControl(object pvalue)
        {
            if (!_sichtbar)
                return;
            if (pvalue == DBNull.Value)
                pvalue = null;
            if (istTyp("BIT"))
                _wertNeu = pvalue != null && pvalue.ToString().ToUpper().Equals("TRUE");
            else if (istTyp("DATETIME"))
                _wertNeu = pvalue;
            else
                _wertNeu = pvalue != null ? Convert.ToString(pvalue) : null;
            _wertAlt = _wertNeu;

            checkTextbox();
            this.Invalidate();
        }

        /// <summary>
        /// Bindet die ID an das Feld; der Wert ist die VALUE-Spalte ihres Eintrags der Auswahlbox. Die ID
        /// wird in der ID-Spalte der Auswahlbox gesucht, sonst in deren Spalte "ID" (ist die ID-Spalte
        /// z.B. die Inventarnummer, bindet der Aufrufer die ID des Inventars). Ohne passenden Eintrag
        /// bleibt die ID gebunden und der Wert leer; ohne ID wird das Feld geleert.
        /// </summary>
        public void bindControlByID(object pid)
        {
            object value = null;
            if (pid == DBNull.Value)
                pid = null;
            if (pid != null)
            {
                DataTable tbl = getAuswahlboxDaten();
                if (tbl != null)
                    value = wertZurID(tbl, _auswahlboxSQLSpalteID, pid) ?? wertZurID(tbl, "ID", pid);
            }
            bindControl(pid, value);
        }

        /// <summary>
        /// Die VALUE-Spalte der ersten Zeile, deren Spalte pspalte die ID enthält; null, wenn es keine gibt.
        /// </summary>
        private object wertZurID(DataTable ptbl, string pspalte, object pid)
        {
            if (pspalte == null || !ptbl.Columns.Contains(pspalte))
                return null;
            foreach (DataRow row in ptbl.Rows)
                if (row[pspalte].ToString().Equals(pid.ToString()))
                    return row[_auswahlboxSQLSpalteVALUE];
            return null;
        }

        /// <summary>
        /// Die Zeilen der Auswahlbox: die übergebene Tabelle, sonst das Ergebnis des SQL-Statements.
        /// </summary>
        private DataTable getAuswahlboxDaten()
        {
            if (_auswahlboxDatatable != null || String.IsNullOrEmpty(_auswahlboxSQLStatement) || db == null)
                return _auswahlboxDatatable;
            return db.getTableBySQL(_auswahlboxSQLStatement);
        }

        /// <summary>
        /// Zeigt einen Warn-Tooltip und ein Icon, wenn der Wert nicht der Regex entspricht.
        /// </summary>
        public void setWarningSign(bool onoff, string tooltip)
        {
            if (onoff)
            {
                toolTip1.SetToolTip(this.pbWarning, tooltip ?? "");
                this.pbWarning.Cursor = Cursors.Help;
                this.pbWarning.BackColor = txtData.BackColor;
            }
            this.pbWarning.Visible = onoff;
            this.pbWarning.Refresh();
        }

        /// <summary>
        /// Zeigt einen Fehler-Tooltip und ein Icon.
        /// </summary>
        public void setErrorSign(bool onoff, string tooltip)
        {
            if (onoff)
            {
                toolTip1.SetToolTip(this.pbError, tooltip ?? "Sie sind nicht berechtigt, dieses Feld zu bearbeiten.");
                this.pbError.Cursor = Cursors.Help;
                this.pbError.BackColor = txtData.BackColor;
                this.pbError.Location = new Point(txtData.Location.X + txtData.Width - pbError.Width - 2, this.txtData.Location.Y + 2);
            }
            this.pbError.Visible = onoff;
        }

        public void SetTextfeldFocus()
        {
            if (txtData != null && txtData.Visible)
                txtData.Focus();
        }
        #endregion

        #region Zeichenroutinen
        /// <summary>
        /// Zeichnet das Feld in Abhängigkeit von Datentyp, Berechtigung und Inhalt.
        /// </summary>
        private void drawControl()
        {
            lblBezeichnung.Text = _bezeichnung;
            lblBezeichnung.BackColor = ColorControl;
            this.Height = 24 * anzahl_Zeilen;
            txtData.Height = 20 * anzahl_Zeilen;
            if (maximalebreite && this.Parent != null)
            {
                this.Width = this.Parent.ClientSize.Width - 20;
                txtData.Width = this.Width - 200;
            }
            else if (!maximalebreite)
            {
                this.Width = 392;
                txtData.Width = 188;
            }
            btnSelect.Left = txtData.Right + 4;

            this.Visible = _sichtbar;
            if (!_sichtbar)
                return;

            bool text = istText(), bit = istTyp("BIT"), datum = istTyp("DATETIME");
            txtData.Visible = text;
            cbData.Visible = bit;
            dtpData.Visible = btnCancel.Visible = datum;
            lblHideDate.Visible = datum && _wertNeu == null;
            bool box = text && _auswahlboxtyp != EnumAuswahlBoxTyp.Keine;
            btnSelect.Visible = box;
            btnSelect.Enabled = _berechtigt;
            pbNoRights.Visible = !_berechtigt || (bit && !_editierbar);
            pbNoRights.BackColor = ColorControl;

            if (text)
            {
                checkTextbox();
                txtData.UseSystemPasswordChar = _masked;
                string anzeige = _wertNeu != null ? _wertNeu.ToString() : "";
                if (!txtData.Text.Equals(anzeige))
                {
                    txtData.TextChanged -= new EventHandler(this.txtData_TextChanged);
                    txtData.Text = anzeige;
                    txtData.TextChanged += new EventHandler(this.txtData_TextChanged);
                }
                txtData.Enabled = _berechtigt;
                txtData.ReadOnly = !_editierbar;
                txtData.Cursor = _berechtigt && _editierbar ? Cursors.Default : Cursors.No;
            }
            else if (bit)
            {
                cbData.CheckedChanged -= new EventHandler(this.cbData_CheckedChanged);
                cbData.Checked = _wertNeu != null && _wertNeu.ToString().ToUpper().Equals("TRUE");
                cbData.CheckedChanged += new EventHandler(this.cbData_CheckedChanged);
                cbData.Enabled = _berechtigt && _editierbar;
            }
            else if (datum)
            {
                checkDateTime();
                if (_wertNeu != null)
                {
                    dtpData.ValueChanged -= new EventHandler(this.dtpData_ValueChanged);
                    dtpData.Value = Convert.ToDateTime(_wertNeu);
                    dtpData.ValueChanged += new EventHandler(this.dtpData_ValueChanged);
                }
                dtpData.Enabled = btnCancel.Enabled = _berechtigt;
            }

            pbChanged.BackColor = ColorControl;
            pbChanged.Visible = WurdeGeaendert;
        }

        /// <summary>
        /// Prüft, ob der Inhalt des Textfeldes gültig ist: ein Pflichtfeld muss gefüllt sein, ein
        /// gefüllter Wert muss der Regel entsprechen.
        /// </summary>
        private void checkTextbox()
        {
            if (!istText())
            {
                _istKorrekt = true;
                return;
            }
            bool leer = _wertNeu == null || _wertNeu.ToString().Length == 0;
            if (_pflichtfeld && leer)
            {
                this.txtData.BackColor = _colorPflichtfeld1;
                this.setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                _istKorrekt = false;
                return;
            }
            this.txtData.BackColor = _pflichtfeld ? _colorPflichtfeld2 : Color.White;
            _istKorrekt = leer || _regex == null || _regex.IsMatch(_wertNeu.ToString());
            this.setErrorSign(!_istKorrekt, this._regexhint);
        }

        /// <summary>
        /// Prüft, ob das DateTime-Feld Inhalt hat.
        /// </summary>
        private void checkDateTime()
        {
            bool fehlt = _pflichtfeld && _wertNeu == null;
            lblHideDate.BackColor = fehlt ? _colorPflichtfeld1 : Color.White;
            this.setErrorSign(fehlt, "Dieses Feld muss ausgefüllt werden.");
            _istKorrekt = !fehlt;
        }
        #endregion

        #region Events
        /// <summary>
        /// Öffnet die Auswahlbox: eine Liste der Zeilen aus SQL-Statement oder Tabelle, oder meldet
        /// den Klick der Form.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (_auswahlboxtyp == EnumAuswahlBoxTyp.UserDefinedEvent)
            {
                if (AuswahlboxClicked != null)
                    AuswahlboxClicked(this, EventArgs.Empty);
                return;
            }

            frmSelektion frm = new frmSelektion(_columnResizeStyle);
            frm.Bezeichnung = _bezeichnung;
            frm.SQL = _auswahlboxSQLStatement;
            frm.TBLData = getAuswahlboxDaten();
            frm.SpalteID = _auswahlboxSQLSpalteID;
            frm.SpalteVALUE = _auswahlboxSQLSpalteVALUE;
            frm.SpaltenVISIBLE = _auswahlboxSQLSpaltenVisible;
            if (_auswahlboxSize.Width > 0 && _auswahlboxSize.Height > 0)
                frm.Size = _auswahlboxSize;
            frm.StartPosition = FormStartPosition.Manual;
            if (this.ParentForm == null || Cursor.Position.X + frm.Width < this.ParentForm.Width)
                frm.Location = Cursor.Position;
            else
                frm.Location = new Point(Cursor.Position.X - frm.Width, Cursor.Position.Y);
            frm.redrawControl();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                _wertID = frm.SelectedID;
                _wertNeu = frm.SelectedVALUE;
                checkTextbox();
                this.Invalidate();
                if (this.HasChanged != null)
                    HasChanged(this, EventArgs.Empty);
            }
        }

        private void cbData_CheckedChanged(object sender, EventArgs e)
        {
            _wertNeu = cbData.Checked;
            this.Invalidate();
            if (this.HasChanged != null)
                HasChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ein leeres Textfeld bedeutet keinen Wert.
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            _wertNeu = txtData.Text == "" ? null : txtData.Text;
            checkTextbox();
            this.Invalidate();
            if (this.HasChanged != null)
                HasChanged(this, EventArgs.Empty);
        }

        private void dtpData_ValueChanged(object sender, EventArgs e)
        {
            _wertNeu = dtpData.Value.ToShortDateString();
            checkDateTime();
            this.Invalidate();
            if (this.HasChanged != null && this.WurdeGeaendert)
                HasChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Der Knopf zum Löschen des Eintrages im Datumsfeld.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _wertNeu = null;
            this.Invalidate();
            if (this.HasChanged != null)
                HasChanged(this, EventArgs.Empty);
        }

        private void HuDatenfeldDyn_Paint(object sender, PaintEventArgs e)
        {
            drawControl();
        }

        /// <summary>
        /// Prüft ob enter gedrückt wurde und informiert ggf die aufrufende Form.
        /// </summary>
        private void txtData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Enterpressed != null && e.KeyChar == '\r')
                Enterpressed(txtData.Text, e);
        }
        #endregion
    }
}
