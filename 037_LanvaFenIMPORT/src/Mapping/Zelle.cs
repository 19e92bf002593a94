using System;
using System.Drawing;
using System.Data;
using LanvaFen.BLL;
using System.Data.SqlClient;

namespace LanvaFen.IMPORT.Mapping
{
    /// <summary>
    /// Die Zelle beschreibt einen zu importierende Wert. Sie muss folgende Eigenschaften beinhalten:
    /// 1. Einen Paramter der ihre Inhalt enthält. (z.B. Inventarnummer) \n
    /// 2. Eine Position im Mapping \n
    /// 3. Einen Pruefdefinitionsschritt (Nur wenn die Zelle nur für Pruefdefinitionsschritt existiert)
    /// </summary>
    public class Zelle
    {
        private String _eigenschaft;
        private Point _position;
        private Boolean _isPflichtFeld;
        private PruefDefinitionSchritt _pruefschritt;
        private String _pruefdefinitionBeschreibung;
        private String _parameter;
        private object _value;
        private SqlDbType _SqlType;
        private String _codeFlag;
        /// <summary>
        /// Stays null for cells made from a property, and only step cells carry an ID.
        /// </summary>
        private Int32? _pruefschrittID = null;

        /// <summary>
        /// Konstruktor der Zelle
        /// </summary>
        /// <param name="eigenschaft">Welche Eigenschaft beschreibt der Inhalt dieser Zelle?</param>
        /// <param name="isPflichtfeld">Enthält die Zelel ein Pflichtfeld,true - Pflichtfeld , false nicht Pflichtfeld</param>
        public Zelle(String eigenschaft, Boolean isPflichtfeld, String codeFlag)
        {
            _eigenschaft = eigenschaft;
            _isPflichtFeld = isPflichtfeld;
            _codeFlag = codeFlag;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="schritt">Der Schritt den diese Zelle verkörpert</param>
        public Zelle(PruefDefinitionSchritt schritt, String codeFlag)
        {
            _pruefschritt = schritt;
            // A step cell is mandatory exactly when its step is not optional.
            _isPflichtFeld = !schritt.Optional;
            _codeFlag = codeFlag;
            _pruefschrittID = schritt.ID;
        }

        public String CodeFlag
        {
            get
            {
                // Trimmed on every read, so flags stored with padding still match the switch
                // labels. A cell made with a null codeFlag throws here.
                return _codeFlag.Trim();
            }
        }

        public SqlDbType SqlType
        {
            get
            {
                return _SqlType;
            }
        }

        public void setSqlType(String type)
        {
            // A null type leaves _SqlType at its default, the enum value 0, which is
            // SqlDbType.BigInt.
            if (type != null)
                _SqlType = convertStringToSQLType(type);
        }

        public String Parameter
        {
            get
            {
                return _parameter;
            }
            set
            {
                _parameter = value;
            }
        }

        public Object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }


        public PruefDefinitionSchritt Pruefschritt
        {
            get
            {
                return _pruefschritt;
            }
        }

        public String PruefdefBeschreibung
        {
            get
            {
                return _pruefdefinitionBeschreibung;
            }
            set
            {
                _pruefdefinitionBeschreibung = value;
            }
        }

        public PruefDefinitionSchritt GetPruefDefinitionSchritt
        {

            get
            {
                // Only cells made from a PruefDefinitionSchritt have a step, and property cells
                // throw here.
                if (_pruefschritt == null)
                    throw new Exception("Diese Zelle beinhaltet kein Prüfschritt");

                return _pruefschritt;
            }
        }


        public Int32? PruefschrittID
        {
            get { return _pruefschrittID; }
        }
        /// <summary>
        /// Getter Method, über diese kann man die aktuelle Eigenschaft der Zelle lesen.
        /// </summary>
        public String Eigenschaft
        {
            get { return _eigenschaft; }

        }

        /// <summary>
        /// Setter und Getter Method, über diese kann man die Position in Bezug auf die MappingDefinitiondefintion lesen bzw. setzen.
        /// </summary>
        public Point Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }
        /// <summary>
        /// Getter für ein boolsche Wert, der angibt ob eine Zelle ein Pflichtfeld beinhaltet.
        /// </summary>
        public Boolean IsPflichtFeld
        {
            get
            {
                return _isPflichtFeld;
            }
        }

        /// <summary>
        /// Diese Zelle nimmt ein String auf. Der für eine SQLDbType steht und gibt diesen entsprechenden SqlDbType zurück.[Intern]
        /// </summary>
        /// <param name="sqldatatype"></param>
        /// <returns></returns>
        private SqlDbType convertStringToSQLType(String sqldatatype)
        {
            // Matching ignores case and surrounding spaces. "bool" and "bit" both map to Bit, and
            // any unknown name falls back to VarChar.
            switch (sqldatatype.ToLowerInvariant().Trim())
            {
                case "int":
                    return SqlDbType.Int;
                case "string":
                    return SqlDbType.VarChar;
                case "datetime":
                    return SqlDbType.DateTime;
                case "datetime2":
                    return SqlDbType.DateTime2;
                case "float":
                    return SqlDbType.Float;
                case "time":
                    return SqlDbType.Time;
                case "bool":
                    return SqlDbType.Bit;
                case "bit":
                    return SqlDbType.Bit;
                case "char":
                    return SqlDbType.Char;
                case "decimal":
                    return SqlDbType.Decimal;
                default:
                    return SqlDbType.VarChar;
            }

        }

        public override string ToString()
        {
            // Lists and debug views show the trimmed code flag.
            return CodeFlag;
        }

    }

}
