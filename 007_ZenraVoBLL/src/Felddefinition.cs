namespace ZenraVo.BLL
{
    /// <summary>
    /// Business-Logical-Layer des Feldes.
    /// </summary>
    public class Felddefinition
    {
        /// <summary>
        /// Plain holder for one field definition. No setter checks or links values, so matching
        /// SelectionBox with SelectionId, or supplying a RegexId, is left to the caller.
        /// </summary>
        private int id;
        private string _datentypCode;
        private string _name;
        private bool _editierbar;
        /// <summary>
        /// Null means no validation pattern is assigned.
        /// </summary>
        private int? _regexId;
        private bool _selectionBox;
        /// <summary>
        /// Null means no selection list is assigned. Nothing here requires it to be set when
        /// SelectionBox is true.
        /// </summary>
        private int? _selectionId;
        private bool? _maskenUebergreifend;
        /// <summary>
        /// Stored as text only; this class never runs it.
        /// </summary>
        private string _script;
        private int _anzahlZeilen;
		private bool _maximaleBreite;
        private string _codeFlag;

        /// <summary>
        /// Id des Feldes.
        /// </summary>
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Datentyp des Feldes.
        /// </summary>
        public string DatentypCode
        {
            get { return _datentypCode; }
            set { _datentypCode = value; }
        }

        /// <summary>
        /// Name des Feldes.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gibt an, ob das Feld editierbar ist.
        /// </summary>
        public bool Editierbar
        {
            get { return _editierbar; }
            set { _editierbar = value; }
        }

        /// <summary>
        /// ID des Regex, wenn derzeit vorhanden.
        /// </summary>
        public int? RegexId
        {
            get { return _regexId; }
            set { _regexId = value; }
        }

        /// <summary>
        /// Ermöglicht Auswahlbox.
        /// </summary>
        public bool SelectionBox
        {
            get { return _selectionBox; }
            set { _selectionBox = value; }
        }
        
        /// <summary>
        /// ID der Auswahlbox, wenn derzeit vorhanden.
        /// </summary>
        public int? SelectionId
        {
            get { return _selectionId; }
            set { _selectionId = value; }
        }

        /// <summary>
        /// Metainformation.
        /// </summary>
        public bool? MaskenUebergreifend
        {
            get { return _maskenUebergreifend; }
            set { _maskenUebergreifend = value; }
        }


        /// <summary>
        /// Script des Datenauslesens - z.B. "Select typ_auto_vendor_name From hd_typ_auto_view where Top_level = 0 Order By typ_auto_vendor_name ASC"
        /// </summary>
        public string Script
        {
            get { return _script; }
            set { _script = value; }
        }

        /// <summary>
        /// Anzahl der Zeilen des Feldes.
        /// </summary>
        public int AnzahlZeilen
        {
            get { return _anzahlZeilen; }
            set { _anzahlZeilen = value; }
        }

        /// <summary>
        /// Soll das Feld die maximale Breite des Eingabefensters einnehmen?
        /// </summary>
		public bool MaximaleBreite
		{
			get { return _maximaleBreite; }
			set { _maximaleBreite = value; }
		}

        /// <summary>
        /// Codeflag.
        /// </summary>
        public string CodeFlag
        {
            get { return _codeFlag; }
            set { _codeFlag = value; }
        }

        public override string ToString()
        {
            // Only null falls back to the placeholder text. An empty name is returned as an empty
            // string.
            if (_name != null)
                return _name;
            return "keine Bezeichnung";
        }
    }
}
