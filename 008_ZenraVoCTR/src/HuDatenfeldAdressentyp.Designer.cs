using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using ZenraVo.DAL;
using ZenraVo.BLL;
using GarbeRa;
using ZenraVo.BLL.OSInfo;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// A field that allows the user to input text.
    /// </summary>
    public class HuDatenfeldAdressentyp : System.Windows.Forms.UserControl
    {

        public System.Windows.Forms.Label lblBezeichnung;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbNoRights;
        private System.Windows.Forms.PictureBox pbWarning;
        private System.Windows.Forms.PictureBox pbError;
        private System.Windows.Forms.PictureBox pbChanged;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.TextBox txtData;
        private int felddefinitionID;
        private System.Windows.Forms.CheckBox cbData;
        private DateTimePicker dtpData;
        private Label lblHideDate;
        private Button btnCancel;
        private Adressentyp _Adressentyp;
        private AdressentypDictionary _AdressentypDictionary;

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
        /// The data acess layer. Necessary when using an Auswahlbox.
        /// </summary>
        public ZenraVo.DAL.DataAccessSQLClient DAL
        {
            set 
            { 
                db = new CTRDB(value);
            }
        }

        /// <summary>
        /// Expand the field over the whole control. This does only work if the kind of data is a string or a number.
        /// </summary>
        public Boolean MaximaleBreite
        {
            get { return maximalebreite; }
            set 
            { 
                if (_datentyp.ToUpper().Equals("VARCHAR") || _datentyp.ToUpper().Equals("INTEGER") || _datentyp.ToUpper().Equals("DOUBLE"))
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
                if ((_datentyp.ToUpper().Equals("VARCHAR") || _datentyp.ToUpper().Equals("INTEGER") || _datentyp.ToUpper().Equals("DOUBLE")) && value > 0)
                {
                    anzahl_Zeilen = value;
                    string[] myLines = new string[anzahl_Zeilen];

                    if (anzahl_Zeilen == 1)
                    {
                        txtData.Lines = myLines;
                        txtData.Multiline = false;
                    }
                    else
                    {
                        txtData.Multiline = true;
                        txtData.Lines = myLines;
                        txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                    }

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
            set 
            { 
                _maxlength = value;
                txtData.MaxLength = _maxlength;
            }
        }

        /// <summary>
        /// Determines wether the input will be visible as written text or not.
        /// </summary>
        public Boolean Maskiert
        {
            get { return _masked; }
            set
            {
                _masked = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Specify Type of SelectionBox
        /// </summary>
        public EnumAuswahlBoxTyp AuswahlBoxTyp
        {
            get { return _auswahlboxtyp; }
            set
            {
                _auswahlboxtyp = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Get selected DataRow (only for using with AuswahlBoxTyp.SQLStatement)
        /// </summary>
        public System.Data.DataRow SelectedRow
        {
            get { return selectedRow; }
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
        public System.Drawing.Size AuswahlBoxSize
        {
            get { return _auswahlboxSize; }
            set { _auswahlboxSize = value; }
        }


        /// <summary>
        /// The original color of the field.
        /// </summary>
        public System.Drawing.Color ColorPflichtfeld1
        {
            get { return _colorPflichtfeld1; }
            set 
            {
                _colorPflichtfeld1 = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// The ID of the connected "Felddefiniton-Entry" in the databse.
        /// </summary>
        public int FeldDefinitionID
        {
            get { return felddefinitionID; }
            set
            {
                felddefinitionID = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }


        /// <summary>
        /// The color of the invalid input.
        /// </summary>
        public System.Drawing.Color ColorPflichtfeld2
        {
            get { return _colorPflichtfeld2; }
            set 
            {
                _colorPflichtfeld2 = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// The color of the container. Always set to WhiteSmoke.
        /// </summary>
        public System.Drawing.Color ColorControl
        {
            get { return _colorControl; }
            set
            {
                _colorControl = System.Drawing.Color.WhiteSmoke;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// The kind of data that should be shown.
        /// </summary>
        public string DatenTyp
        {
            get { return _datentyp; }
            set
            {
                _datentyp = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// The name of the column in the database table which should be controlled with this field.
        /// </summary>
        public string Spaltenname
        {
            get { return _spaltenname; }
            set
            {
                _spaltenname = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// The description of this field.
        /// </summary>
        [Localizable(true)]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                _bezeichnung = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        public ZenraVo.BLL.Adressentyp SelectedAdressentyp
        {
            get {return _Adressentyp; }
            set 
            {
                _Adressentyp = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        public ZenraVo.BLL.AdressentypDictionary AdressentypDictionary
        {
            get { return _AdressentypDictionary ;}
            set 
            {
                _AdressentypDictionary = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// The default value of this field.
        /// </summary>
        public string Default
        {
            get { return _default; }
            set
            {
                _default = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Determines wether this field should be rendered or not.
        /// </summary>
        public bool Sichtbar
        {
            get { return _sichtbar; }
            set 
            { 
                _sichtbar = value;
                this.Visible = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Determines wether the User is able to modify the value or not.
        /// </summary>
        public bool Editierbar
        {
            get { return _editierbar; }
            set 
            { 
                _editierbar = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Determines wether this field us optional or not.
        /// </summary>
        public bool Pflichtfeld
        {
            get { return _pflichtfeld; }
            set 
            { 
                _pflichtfeld = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Determines wether the using has the right to modify this field.
        /// </summary>
        public bool Berechtigt
        {
            get { return _berechtigt; }
            set 
            { 
                _berechtigt = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        public object WertID
        {
            get { return _wertID; }
            set { _wertID = value; }
        }


        /// <summary>
        /// The value of the field.
        /// </summary>
        public object Wert
        {
            get { return _wertNeu; }
            set 
            {
                _wertNeu = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// A regular expression for matching the input value.
        /// </summary>
        public System.Text.RegularExpressions.Regex Regel
        {
            get { return _regex; }
            set 
            { 
                _regex = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// A tooltip in case the input is invalid.
        /// </summary>
        public string RegelToolTip
        {
            get { return _regexhint; }
            set
            {
                _regexhint = value;
                if (!DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Represents the changing state of the field. An icon will be rendered if there is a change.
        /// </summary>
        public bool WurdeGeaendert
        {
            get 
            {
                if (Sichtbar)
                {
                    if (_wertAlt == null & _wertNeu == null)
                    {
                        return false;
                    }
                    else
                    {
                        if (_wertAlt == null)
                        {
                            if (Convert.ToString(_wertNeu).Length == 0)
                                return false;
                            else
                                return true;
                        }
                        else if (_wertNeu == null)
                        {
                            if (_wertAlt.ToString().Length == 0)
                                return false;
                            else
                                return true;
                        }
                        else
                        {
                            // Datumswerte enthalten auch Zeitanteile, daher nur das kurze Datum vergleichen
                            if (DatenTyp.ToUpper() == "DATETIME")
                            {
                                if (_wertAlt != (object)string.Empty)
                                {
                                    if (!(Convert.ToDateTime(_wertNeu.ToString()).ToShortDateString().Equals(Convert.ToDateTime(_wertAlt.ToString()).ToShortDateString())))
                                        return true;
                                    else
                                        return false;
                                }
                                else
                                {
                                    return _wertAlt != _wertNeu;
                                }
                            }
                            else
                            {
                                if (!_wertNeu.ToString().Equals(_wertAlt.ToString()))
                                    return true;
                                else
                                    return false;
                            }
                        }
                    }
                }
                else
                    return false;
            }
        }

        bool _istKorrekt = false;
        /// <summary>
        /// Is the value correct?
        /// </summary>
        public bool IstKorrekt
        {
            get
            {
                // If it is a bool, it doesn't matter if it is selected or not
                if (_datentyp.ToUpper().Equals("BIT"))
                {
                    return true;
                }
                // Else, if it is gonna be validated with a regex
                else if (_datentyp.ToUpper().Equals("DATETIME") || _datentyp.ToUpper().Equals("VARCHAR") || _datentyp.ToUpper().Equals("INTEGER") || _datentyp.ToUpper().Equals("DOUBLE"))
                {
                    if (_pflichtfeld)
                    {
                        // Wenn es ein Pflichtfeld ist, dann darf der Wert nicht null sein
                        if (_wertNeu != null)
                        {
                            // Und wenn eine Regel gesetzt ist, dann muss auch die validiert werden.
                            if (_regex != null)
                            {
                                // Wenn der Wert nicht der Regel entspricht, dann ist das Feld nicht korrekt
                                if (!_regex.Match(Wert.ToString()).Success)
                                    return false;
                            }
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    // Wenn es KEIN Pflichtfeld ist...
                    {
                        if (_regex == null)
                            return true;
                        else
                        {
                            if (_wertNeu == null) // Kann ja sein, dass es gar nicht ausgefüllt ist.
                                return true;
                            else if (_regex.Match(Wert.ToString()).Success) // ansonsten sollte es schon der Regel entsprechen!
                                return true;
                            else
                                return false;
                        }
                    }
                }
                // Sonst den zuletzt ermittelten Zustand zurückgeben
                else
                    return _istKorrekt;
            }
        }

        #region II Komponenten Design - Komponenten Initialisierung
        /// <summary>
        /// Komponenten-Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HuDatenfeldAdressentyp));
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbData = new System.Windows.Forms.CheckBox();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.lblHideDate = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.pbChanged = new System.Windows.Forms.PictureBox();
            this.pbError = new System.Windows.Forms.PictureBox();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.pbNoRights = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoEllipsis = true;
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBezeichnung.ForeColor = System.Drawing.Color.Black;
            this.lblBezeichnung.Location = new System.Drawing.Point(0, 2);
            this.lblBezeichnung.MaximumSize = new System.Drawing.Size(168, 400);
            this.lblBezeichnung.MinimumSize = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(168, 20);
            this.lblBezeichnung.TabIndex = 113;
            this.lblBezeichnung.Text = "[lblBezeichnung]";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBezeichnung.TextChanged += new System.EventHandler(this.lblBezeichnung_TextChanged);
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.White;
            this.txtData.Location = new System.Drawing.Point(172, 2);
            this.txtData.MaxLength = 100;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(188, 20);
            this.txtData.TabIndex = 114;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            this.txtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtData_KeyPress);
            // 
            // cbData
            // 
            this.cbData.AutoSize = true;
            this.cbData.Location = new System.Drawing.Point(172, 28);
            this.cbData.Name = "cbData";
            this.cbData.Size = new System.Drawing.Size(15, 14);
            this.cbData.TabIndex = 127;
            this.cbData.UseVisualStyleBackColor = true;
            this.cbData.CheckedChanged += new System.EventHandler(this.cbData_CheckedChanged);
            // 
            // dtpData
            // 
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpData.Location = new System.Drawing.Point(172, 48);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(188, 20);
            this.dtpData.TabIndex = 128;
            this.dtpData.ValueChanged += new System.EventHandler(this.dtpData_ValueChanged);
            // 
            // lblHideDate
            // 
            this.lblHideDate.BackColor = System.Drawing.Color.White;
            this.lblHideDate.Location = new System.Drawing.Point(174, 52);
            this.lblHideDate.Name = "lblHideDate";
            this.lblHideDate.Size = new System.Drawing.Size(154, 14);
            this.lblHideDate.TabIndex = 129;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::ZenraVo.CTR.Properties.Resources.cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(20, 20);
            this.btnCancel.TabIndex = 130;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = global::ZenraVo.CTR.Properties.Resources.Selektion;
            this.btnSelect.Location = new System.Drawing.Point(364, 2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(20, 20);
            this.btnSelect.TabIndex = 126;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // pbChanged
            // 
            this.pbChanged.BackColor = System.Drawing.Color.Transparent;
            this.pbChanged.Image = global::ZenraVo.CTR.Properties.Resources.f_pencil;
            this.pbChanged.Location = new System.Drawing.Point(150, 4);
            this.pbChanged.Name = "pbChanged";
            this.pbChanged.Size = new System.Drawing.Size(16, 16);
            this.pbChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbChanged.TabIndex = 125;
            this.pbChanged.TabStop = false;
            this.pbChanged.Visible = false;
            // 
            // pbError
            // 
            this.pbError.BackColor = System.Drawing.Color.Transparent;
            this.pbError.Image = global::ZenraVo.CTR.Properties.Resources.WarningHSRed;
            this.pbError.Location = new System.Drawing.Point(342, 4);
            this.pbError.Name = "pbError";
            this.pbError.Size = new System.Drawing.Size(16, 16);
            this.pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbError.TabIndex = 124;
            this.pbError.TabStop = false;
            this.pbError.Visible = false;
            // 
            // pbWarning
            // 
            this.pbWarning.BackColor = System.Drawing.Color.Transparent;
            this.pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarning.Image")));
            this.pbWarning.Location = new System.Drawing.Point(342, 4);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(16, 16);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWarning.TabIndex = 123;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            // 
            // pbNoRights
            // 
            this.pbNoRights.BackColor = System.Drawing.Color.Transparent;
            this.pbNoRights.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbNoRights.Image = ((System.Drawing.Image)(resources.GetObject("pbNoRights.Image")));
            this.pbNoRights.Location = new System.Drawing.Point(150, 4);
            this.pbNoRights.Name = "pbNoRights";
            this.pbNoRights.Size = new System.Drawing.Size(16, 16);
            this.pbNoRights.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNoRights.TabIndex = 122;
            this.pbNoRights.TabStop = false;
            this.pbNoRights.Visible = false;
            // 
            // HuDatenfeldAdressentyp
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblHideDate);
            this.Controls.Add(this.dtpData);
            this.Controls.Add(this.cbData);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.pbChanged);
            this.Controls.Add(this.pbError);
            this.Controls.Add(this.pbWarning);
            this.Controls.Add(this.pbNoRights);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblBezeichnung);
            this.Name = "HuDatenfeldAdressentyp";
            this.Size = new System.Drawing.Size(396, 77);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HuDatenfeldDyn_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pbChanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoRights)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Adjust width of hide date label by Operating System
        /// This is, because OSX (Mono) and Windows 10 need
        /// an smaller width.
        /// </summary>
        private void resize_HideDateByOs()
        {
            try
            {
                OSInfo objOs = GetOsInfo.getOSInfo();
                if (objOs.OS == GetOsInfo.eOperatingSystem.MacOSX)
                    lblHideDate.Size = new Size(143, 14);
                else if (objOs.OS == GetOsInfo.eOperatingSystem.Win10)
                {
                    lblHideDate.Size = new Size(143, 14);
                }
                else
                    lblHideDate.Size = new Size(163, 14);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                new GarbeRa.GarbeRaHandler().Handle(myEx);
            }
        }

        #endregion

        #region III Felder

        string _datentyp = null;
        string _spaltenname = null;
        string _bezeichnung = null;
        string _default = null;
        int _maxlength = 450;
        Boolean _masked = false;
        int anzahl_Zeilen = 1;
        Boolean maximalebreite = false;

        System.Drawing.Color _colorPflichtfeld1 = System.Drawing.Color.IndianRed;
        System.Drawing.Color _colorPflichtfeld2 = System.Drawing.Color.Yellow;
        System.Drawing.Color _colorControl = System.Drawing.SystemColors.Control;
        System.Drawing.Color _colorAuswahlbox = System.Drawing.Color.Black;

        bool _sichtbar = false;
        bool _pflichtfeld = false;
        bool _editierbar = false;
        bool _berechtigt = false;
        bool _auswahlbox = false;

        /// <summary>
        /// Aufzählung der existierenden AuswahlBoxTypen
        /// </summary>
        public enum EnumAuswahlBoxTyp
        {
            /// <summary>
            /// Es existiert keine AuswahlBox
            /// </summary>
            Keine = 0,
            /// <summary>
            /// Statt AuswahlBox wird über einen Dialog nur eine Spaltenauswahl mit Radiobuttons angezeigt
            /// </summary>
            Spaltenselektion,
            /// <summary>
            /// Die AuswahlBox wird mit einem geschlossenen SQL-Staement gefüllt
            /// </summary>
            SQLStatement,
            /// <summary>
            /// Eine AuswahlBox, die als Event der Hauptform übergeben wird
            /// </summary>
            UserDefinedEvent
        }

        EnumAuswahlBoxTyp _auswahlboxtyp = EnumAuswahlBoxTyp.Keine;
        string _auswahlboxBezeichnung = null;
        string _auswahlboxSQLStatement = null;
        string[] _auswahlboxSQLSpaltenVisible = null;
        string _auswahlboxSQLSpalteID = null;
        string _auswahlboxSQLSpalteVALUE = null;
        System.Drawing.Size _auswahlboxSize = new System.Drawing.Size(0, 0);

        object _wertAlt = null;
        object _wertNeu = null;
        object _wertID = null;

        Regex _regex = null;
        string _regexhint = null;

        CTRDB db = null;

        DataRow selectedRow = null;
        #endregion

        #region IV Konstruktoren

        public HuDatenfeldAdressentyp(DataAccessSQLClient pdal)
        {
            // Komponenten-Initialisierung
            InitializeComponent();
            resize_HideDateByOs();

            db = new CTRDB(pdal);
            resetControlToDefaults(true);
        }

        public HuDatenfeldAdressentyp()
        {
            // Komponenten-Initialisierung
            InitializeComponent();
            resize_HideDateByOs();
            resetControlToDefaults(true);
        }

        public void SetControl(DataAccessSQLClient pDal, string pCodeFlag)
        {
            db = new CTRDB(pDal);

            String name = db.GetFeldName(pCodeFlag);
            if (name != null)
                _bezeichnung = name;
            this.Invalidate();
        }
        #endregion
        #region V Operationen

        /// <summary>
        /// Setzt alle Felder auf die Standardwerte zurück.
        /// damit können diese nach einem durchlauf wieder neu gesetzt werden.
        /// </summary>
        /// <param name="redraw">Hier kann angegeban werden, ob nach der Rücksetzung ein Redraw ausgelöst werden soll oder nicht.</param>
        public void resetControlToDefaults(Boolean redraw)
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
        /// Dieser Befehl muss benutzt werden, um dem Feld einen Namen, einen Wert und
        /// einen Datentyp zuzuweisen, damit die Formatierung bei der Darstellung
        /// berücksichtigt werden kann.
        /// Benutzt diesen Befehl an Stelle von "SuperDatenwert.text=..." etc.
        /// </summary>
        /// <param name="pid">Die ID des Feldes.</param>
        /// <param name="pvalue">Der Wert des Feldes.</param>
        public void bindControl(object pid, object pvalue)
        {
            if (_sichtbar)
            {
                _wertID = pid;
                bindControl(pvalue);
            }
        }

       
        
        /// <summary>
        /// Dieser Befehl muss benutzt werden, um dem Feld einen Namen, einen Wert und
        /// einen Datentyp zuzuweisen, damit die Formatierung bei der Darstellung
        /// berücksichtigt werden kann.
        /// Benutzt diesen Befehl an Stelle von "SuperDatenwert.text=..." etc.
        /// </summary>
        /// <param name="pvalue">Der Wert des Feldes.</param>
        public void bindControl(Object pvalue)
        {
            if (_sichtbar)
            {
                if (_datentyp.ToUpper().Equals("VARCHAR") || _datentyp.ToUpper().Equals("INTEGER") || _datentyp.ToUpper().Equals("DOUBLE"))
                {
                    if (pvalue != null)
                    {
                        _wertAlt = Convert.ToString(pvalue);
                        _wertNeu = Convert.ToString(pvalue);
                    }
                    else
                    {
                        _wertAlt = pvalue;
                        _wertNeu = pvalue;
                    }
                }
                else if (_datentyp.ToUpper().Equals("BIT"))
                {
                    if (pvalue != null)
                    {
                        if (pvalue.ToString().ToUpper().Equals("FALSE"))
                        {
                            _wertAlt = false;
                            _wertNeu = false;
                        }
                        else if (pvalue.ToString().ToUpper().Equals("TRUE"))
                        {
                            _wertAlt = true;
                            _wertNeu = true;
                        }
                    }
                    else
                    {
                        _wertAlt = false;
                        _wertNeu = false;
                    }
                }
                else if (_datentyp.ToUpper().Equals("DATETIME"))
                {
                    if (pvalue != null && pvalue != DBNull.Value)
                    {
                        _wertAlt = pvalue;
                        _wertNeu = pvalue;
                    }
                    else
                    {
                        _wertAlt = null;
                        _wertNeu = null;
                    }
                }

                checkTextbox();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Zeigt einen Warn-Tooltip und ein Icon, wenn der Wert nicht der Regex entspricht.
        /// </summary>
        /// <param name="onoff">True oder False, ob man das Zeichen sehen will oder nicht.</param>
        /// <param name="tooltip">Ein Tooltip für den Grund der Warnung, anzeigen.</param>
        public void setWarningSign(Boolean onoff, string tooltip)
        {
            if (onoff)
            {
                if (tooltip != null)
                    toolTip1.SetToolTip(this.pbWarning, tooltip);
                else
                    toolTip1.SetToolTip(this.pbWarning, "");

                
                this.pbWarning.Cursor = Cursors.Help;
                this.pbWarning.BackColor = txtData.BackColor;
                this.pbWarning.Visible = true;
                this.pbWarning.Refresh();
            }
            else
            {
                this.pbWarning.Visible = false;
                this.pbWarning.Refresh();
            }
        }

        /// <summary>
        /// Zeigt einen Warn-Tooltip und ein Icon, wenn der Wert nicht der Regex entspricht.
        /// </summary>
        /// <param name="onoff">True oder False, ob man das Zeichen sehen will oder nicht.</param>
        /// <param name="tooltip">Ein Tooltip für den Grund der Fehlers, anzeigen.</param>
        public void setErrorSign(Boolean onoff, string tooltip)
        {
            if (onoff)
            {
                if (tooltip != null)
                    toolTip1.SetToolTip(this.pbError, tooltip);
                else
                    toolTip1.SetToolTip(this.pbError, "Sie sind nicht berechtigt, dieses Feld zu bearbeiten.");
                
                
                this.pbError.Cursor = Cursors.Help;
                this.pbError.BackColor = txtData.BackColor;
                this.pbError.Location = new System.Drawing.Point(txtData.Location.X+txtData.Width-pbError.Width-2, this.txtData.Location.Y+2);
                this.pbError.Visible = true;
            }
            else
            {
                this.pbError.Visible = false;
            }
        }
        #endregion

        #region VII Zeichenroutinen
        /// <summary>
        /// Zeichnet das Textfield
        /// </summary>
        private void drawControlText()
        {
            txtData.Top = 2;
            txtData.Visible = true;
            cbData.Visible = false;
            dtpData.Visible = false;
            btnCancel.Visible = false;
            lblHideDate.Visible = false;

            txtData.UseSystemPasswordChar = _masked;

            lblBezeichnung.Text = _bezeichnung;
            // Den Wert zeichnen, WENN es ihn gibt...
            if (!(txtData.Text.Equals(_wertNeu)))
            {
                txtData.TextChanged -= new System.EventHandler(this.txtData_TextChanged);

                if (_wertNeu != null)
                {
                   txtData.Text = _wertNeu.ToString();
                }
                else
                {
                    txtData.Text = "";
                }

                txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            }

            // Wenn man es darf, dann...
            if (_berechtigt)
            {
                pbNoRights.Visible = false;
                txtData.Cursor = System.Windows.Forms.Cursors.Default;
                txtData.Enabled = true;
                if (!this._auswahlboxtyp.Equals(EnumAuswahlBoxTyp.Keine))
                {
                    btnSelect.Enabled = true;
                    btnSelect.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                pbNoRights.Visible = true;
                pbNoRights.BackColor = ColorControl;
                txtData.Cursor = System.Windows.Forms.Cursors.No;
                txtData.Enabled = false;
                if (!this._auswahlboxtyp.Equals(EnumAuswahlBoxTyp.Keine))
                {
                    btnSelect.Enabled = false;
                    btnSelect.Cursor = System.Windows.Forms.Cursors.No;
                }
            }

            if (!_editierbar)
            {
                if (_berechtigt)
                {
                    txtData.ReadOnly = true;
                    txtData.Cursor = System.Windows.Forms.Cursors.No;
                }
            }
            else
            {
                txtData.ReadOnly = false;
                txtData.Cursor = System.Windows.Forms.Cursors.Default;
            }

            if (!_auswahlboxtyp.Equals(EnumAuswahlBoxTyp.Keine))
            {
                btnSelect.Visible = true;
            }
            else
            {
                btnSelect.Visible = false;
            }

            if (WurdeGeaendert)
            {
                pbChanged.BackColor = ColorControl;
                pbChanged.Visible = true;
            }
            else
            {
                pbChanged.Visible = false;
            }
        }

        /// <summary>
        /// Zeichnet das Checkbox-Feld
        /// </summary>
        private void drawControlBit()
        {
            cbData.Top = 6;
            cbData.Visible = true;
            txtData.Visible = false;
            dtpData.Visible = false;
            btnCancel.Visible = false;
            lblHideDate.Visible = false;

            lblBezeichnung.Text = _bezeichnung;
            
            cbData.CheckedChanged -= new System.EventHandler(this.cbData_CheckedChanged);

            if (_wertNeu != null)
            {
                if (_wertNeu.ToString().ToUpper().Equals("FALSE"))
                {
                    cbData.Checked = false;
                }
                else if (_wertNeu.ToString().ToUpper().Equals("TRUE"))
                {
                    cbData.Checked = true;
                }
            }
            else
            {
                cbData.Checked = false;
            }

            cbData.CheckedChanged += new System.EventHandler(this.cbData_CheckedChanged);

            if (_editierbar)
            {
                if (_berechtigt)
                {
                    pbNoRights.Visible = false;
                    cbData.Cursor = System.Windows.Forms.Cursors.Default;
                    cbData.Enabled = true;
                }
                else
                {
                    pbNoRights.BackColor = ColorControl;
                    pbNoRights.Visible = true;
                    cbData.Cursor = System.Windows.Forms.Cursors.No;
                    cbData.Enabled = false;
                }
            }
            else
            {
                pbNoRights.BackColor = ColorControl;
                pbNoRights.Visible = true;
                cbData.Cursor = System.Windows.Forms.Cursors.No;
                cbData.Enabled = false;
            }

            btnSelect.Visible = false;

            if (WurdeGeaendert)
            {
                pbChanged.BackColor = ColorControl;
                pbChanged.Visible = true;
            }
            else
            {
                pbChanged.Visible = false;
            }
        }

        /// <summary>
        /// Zeichnet das Datums-Feld
        /// </summary>
        private void drawControlDate()
        {
            dtpData.Top = 2;
            btnCancel.Top = 2;
            lblHideDate.Top = 5;
            dtpData.Visible = true;
            btnCancel.Visible = true;
            cbData.Visible = false;
            txtData.Visible = false;

            lblBezeichnung.Text = _bezeichnung;

            if (_wertNeu != null)
            {
                dtpData.Value = Convert.ToDateTime(_wertNeu);
                lblHideDate.Visible = false;
            }
            else
            {
                lblHideDate.Visible = true;
            }
            
            if (_berechtigt)
            {
                pbNoRights.Visible = false;
                dtpData.Cursor = System.Windows.Forms.Cursors.Default;
                dtpData.Enabled = true;
                btnCancel.Enabled = true;
            }
            else
            {
                pbNoRights.BackColor = ColorControl;
                pbNoRights.Visible = true;
                dtpData.Cursor = System.Windows.Forms.Cursors.No;
                dtpData.Enabled = false;
                btnCancel.Enabled = false;
            }

            btnSelect.Visible = false;

            if (WurdeGeaendert)
            {
                pbChanged.BackColor = ColorControl;
                pbChanged.Visible = true;
            }
            else
            {
                pbChanged.Visible = false;
            }
        }

        /// <summary>
        /// Zeichnet das Feld in Abhängigkeit von Datentype, Berechtigung und Inhalt.
        /// </summary>
        private void drawControl()
        {
            lblBezeichnung.Text = _bezeichnung;

            lblBezeichnung.BackColor = ColorControl;

            this.Height = 24 * anzahl_Zeilen;
            txtData.Height = 20 * anzahl_Zeilen;

            if (this.maximalebreite)
            {
                int sum = ((this.Parent.Width / 392) * 392) - 168;
                this.Width = this.Parent.ClientSize.Width - 20;

                txtData.Width = this.Width - 200;
            }
            else if (!this.maximalebreite)
            {
                this.Width = 392;
                txtData.Width = 188;
            }

            this.Visible = _sichtbar;
            
            if (_sichtbar)
            {
                if ((this._datentyp.ToUpper().Equals("VARCHAR")) || (this._datentyp.ToUpper().Equals("INTEGER")) || (this._datentyp.ToUpper().Equals("DOUBLE")))
                {
                    checkTextbox();
                    drawControlText();
                }
                else if (this._datentyp.ToUpper().Equals("BIT"))
                {
                    drawControlBit();
                }
                else if (this._datentyp.ToUpper().Equals("DATETIME"))
                {
                    checkDateTime();
                    drawControlDate();
                }
            }
        }

        /// <summary>
        /// Prüft, ob der Inhalt des Texttfeldes gültig ist. Einige Felder prüft er selbst schon. Das Problem ist die doppelte col. Dadurch ist die überprüfung Zwingend notwendig.
        /// Korrekt wird auf einen Regulären Ausdruck geprüft. 
        /// </summary>
        private void checkTextbox()
        {
            if ((this._datentyp.ToUpper().Equals("VARCHAR")) || (this._datentyp.ToUpper().Equals("INTEGER")) || (this._datentyp.ToUpper().Equals("DOUBLE")))
            {
                if (_pflichtfeld)
                {
                    if (_wertNeu == null)
                    {
                        this.txtData.BackColor = _colorPflichtfeld1;
                        this.setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                        _istKorrekt = false;
                    }
                    else
                    {
                        if (_wertNeu.ToString().Length == 0)
                        {
                            this.txtData.BackColor = _colorPflichtfeld1;
                            this.setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                            _istKorrekt = false;
                        }
                        else
                        {
                            //Pflichtfeld stimmt!!! --> Regex wird überprüft (falls Regex da ist)
                            if (_regex != null)
                            {
                                if (!_regex.IsMatch(_wertNeu.ToString()))
                                {
                                    this.txtData.BackColor = _colorPflichtfeld2;
                                    this.setErrorSign(true, this._regexhint);
                                    _istKorrekt = false;
                                }
                                else
                                {
                                    this.txtData.BackColor = _colorPflichtfeld2;
                                    this.setErrorSign(false, null);
                                    _istKorrekt = true;
                                }
                            }
                            else
                            {
                                this.txtData.BackColor = _colorPflichtfeld2;
                                this.setErrorSign(false, null);
                                _istKorrekt = true;
                            }
                        }
                    }
                }
                else
                {
                    this.txtData.BackColor = System.Drawing.Color.White;

                    if (_wertNeu == null)
                    {
                        this.setErrorSign(false, null);
                        _istKorrekt = true;
                    }
                    else
                    {
                        if (_wertNeu.ToString().Length == 0)
                        {
                            this.setErrorSign(false, null);
                            _istKorrekt = true;
                        }
                        else
                        {
                            // Regex wird überprüft (falls Regex da ist)
                            if (_regex != null)
                            {
                                if (!_regex.IsMatch(_wertNeu.ToString()))
                                {
                                    this.setErrorSign(true, this._regexhint);
                                    _istKorrekt = false;
                                }
                                else
                                {
                                    this.setErrorSign(false, null);
                                    _istKorrekt = true;
                                }
                            }
                            else
                            {
                                this.setErrorSign(false, null);
                                _istKorrekt = true;
                            }
                        }
                    }
                }
            }
            else
                _istKorrekt = true;
        }

      
        /// <summary>
        /// Prüft, ob das DateTime-Feld Inhalt hat.
        /// </summary>
        private void checkDateTime()
        {
            if (this._datentyp.ToUpper().Equals("DATETIME"))
            {
                if (this._pflichtfeld)
                {
                    if (_wertNeu == null)
                    {
                        this.lblHideDate.BackColor = _colorPflichtfeld1;
                        this.lblHideDate.Visible = true;
                        this.setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                        _istKorrekt = false;
                    }
                    else
                    {
                        this.lblHideDate.BackColor = System.Drawing.Color.White;
                        this.lblHideDate.Visible = false;
                        this.setErrorSign(false, null);
                    }
                }
                else
                {
                    this.txtData.BackColor = System.Drawing.Color.White;
                    if (_wertNeu == null)
                    {
                        lblHideDate.BackColor = System.Drawing.Color.White;
                        this.lblHideDate.Visible = true;
                    }
                    else
                    {
                        this.lblHideDate.BackColor = System.Drawing.Color.White;
                        this.lblHideDate.Visible = false;
                    }
                }
            }
            else
                _istKorrekt = true;
        }
        #endregion

        #region VIII Events


        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (_AdressentypDictionary != null)
            {
                var pform = new frmDatenSelektionAdressentyp(_AdressentypDictionary);
                pform.SelectedValue = _Adressentyp;
                pform.StartPosition = FormStartPosition.Manual;

                if (this.ParentForm == null || ((Cursor.Position.X + pform.Width) < this.ParentForm.Width))
                {
                    pform.Location = Cursor.Position;
                }
                else
                {
                    pform.Location = new Point(Cursor.Position.X - pform.Width, Cursor.Position.Y);
                }

                if (pform.ShowDialog() == DialogResult.OK)
                {
                    _Adressentyp = pform.SelectedValue;
                    _wertID = pform.SelectedValue.ID;
                    _wertNeu = pform.SelectedValue.BezeichnungKomplett;

                    this.Invalidate();
                    if (this.HasChanged != null)
                        HasChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Die Statusänderung des Kontrollkästchens bei einer Bool-Variablen auffangen und auswerten.
        /// </summary>
        private void cbData_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbData.Checked)
                _wertNeu = true;
            else
                _wertNeu = false;

            this.Invalidate();
            if (this.HasChanged != null)
                HasChanged(this, new System.EventArgs());
        }


        /// <summary>
        /// Eine Eventhandlerroutine zum Auffangen von Textänderungen im Textfeld.
        /// </summary>
        private void txtData_TextChanged(object sender, System.EventArgs e)
        {
            // Ein leeres Textfeld bedeutet keinen Wert.
            if (txtData.Text == "")
                _wertNeu = null;
            else
                _wertNeu = txtData.Text;

            checkTextbox();

            this.Invalidate();
            if (this.HasChanged != null)
                HasChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Eine Eventhandlerroutine zum Auffangen von Änderungen im Datums-Feld.
        /// </summary>
        private void dtpData_ValueChanged(object sender, System.EventArgs e)
        {
            _wertNeu = dtpData.Value.ToShortDateString();
            checkDateTime();

            this.Invalidate();
            if (this.HasChanged != null && this.WurdeGeaendert)
                HasChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Der Handler, wenn der Knopf für das Löschend des Eintrages im Datumsfeld gedrückt wird.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _wertNeu = null;
            this.Invalidate();
            if (this.HasChanged != null)
                HasChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Eventhandler des Controls.
        /// </summary>
        private void HuDatenfeldDyn_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            drawControl();
        }

        /// <summary>
        /// Wenn der Text der Bezeichnung verändert wird...
        /// </summary>
        private void lblBezeichnung_TextChanged(object sender, EventArgs e)
        {
            System.Drawing.Graphics graphics = this.lblBezeichnung.CreateGraphics();

            if (graphics.MeasureString(this.lblBezeichnung.Text, this.lblBezeichnung.Font).Width > this.lblBezeichnung.Width)
            {
            }
        }

        /// <summary>
        /// Prüft ob enter gedrückt wurde und informiert ggf die aufrufende Form.
        /// </summary>
        private void txtData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Enterpressed != null)
            {
                if (e.KeyChar == '\r')
                {
                    Enterpressed(txtData.Text, e);
                }
            }
        }
        #endregion
        public void SetTextfeldFocus()
        {
            if (txtData != null && txtData.Visible)
                txtData.Focus();
        }

    }
}
