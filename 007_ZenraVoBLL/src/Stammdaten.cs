/*
 * Plain master-data types read from database tables: status values, reasons, users, stock at
 * locations or with persons, mask fields, column layouts and a generic tree node. Most store their
 * values in private fields set once by the constructor and expose them through read-only
 * properties, with ToString returning the display text. KostenstelleGrund, MaskenFeld and
 * DynamicSearchParameter are bare public-field carriers that the caller fills. Node<T> builds
 * trees through addNode, which places each child one level deeper than its parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    /// <summary>Ein Feld (eine Ebene) einer Standortdefinition: Position und Länge seines Codes im Barcode.</summary>
    public class StandortDefinitionFeld
    {
        private int id;
        private string bezeichnung;
        private int indexLaenge;

        public StandortDefinitionFeld(int pID, string pBezeichnung, int pIndexStart, int pIndexLaenge)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            indexLaenge = pIndexLaenge;
        }

        public int ID { get { return id; } }
        public string Bezeichnung { get { return bezeichnung; } set { bezeichnung = value; } }
        /// <summary>
        /// Bezeichnung and IndexLaenge stay writable after construction, while ID is fixed.
        /// </summary>
        public int IndexLaenge { get { return indexLaenge; } set { indexLaenge = value; } }

        public override string ToString() { return bezeichnung; }
    }

    /// <summary>Ein Inventarstatus aus TBL_STATUS; CodeKey ist dessen CodeFlag.</summary>
    public class InventarStatus : IHuDatenfeldType
    {
        private int id;
        private string bezeichnung;
        private string codeKey;
        private bool aktiv;

        public InventarStatus(int pID, string pBezeichnung, string pCodeKey, bool pAktiv)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            codeKey = pCodeKey;
            aktiv = pAktiv;
        }

        public int ID { get { return id; } }
        public string Bezeichnung { get { return bezeichnung; } }
        /// <summary>
        /// Returns the same text as Bezeichnung, with no longer form built.
        /// </summary>
        public string BezeichnungKomplett { get { return bezeichnung; } }
        public string CodeKey { get { return codeKey; } }
        /// <summary>
        /// Taken from the constructor, unlike Personalgruppe, where Aktiv is always true.
        /// </summary>
        public bool Aktiv { get { return aktiv; } }

        public override string ToString() { return bezeichnung; }
    }

    /// <summary>Ein Personalstatus aus pTBL_STATUS.</summary>
    public class PersonalStatus
    {
        private int id;
        private string name;
        private string codeflag;

        public PersonalStatus(int pID, string pName, string pCodeflag)
        {
            id = pID;
            name = pName;
            codeflag = pCodeflag;
        }

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        public string Codeflag { get { return codeflag; } }

        public override string ToString() { return name; }
    }

    /// <summary>Ein Grund (Kostenart) aus TBL_GRUENDE.</summary>
    public class Grund
    {
        private int id;
        private string kennung;
        private string bezeichnung;

        public Grund(int pID, string pKennung, string pBezeichnung)
        {
            id = pID;
            kennung = pKennung;
            bezeichnung = pBezeichnung;
        }

        public int ID { get { return id; } }
        /// <summary>
        /// Kennung is a separate key; ToString shows Bezeichnung, not Kennung.
        /// </summary>
        public string Kennung { get { return kennung; } }
        public string Bezeichnung { get { return bezeichnung; } }

        public override string ToString() { return bezeichnung; }
    }

    /// <summary>Zuordnung eines Grundes zu einer Kostenstelle (TBL_KOSTENSTELLEN_GRUENDE).</summary>
    public class KostenstelleGrund
    {
        /// <summary>
        /// Public fields without checks: nothing here keeps GrundID equal to Grund.ID, so whoever
        /// fills the object sets both, and Grund may stay null.
        /// </summary>
        public int KostenstelleID;
        public int GrundID;
        public Grund Grund;
    }

    /// <summary>Eine Spalte einer Liste: Name, Breite, Überschrift, bei Zusatzfeldern Feld- und Maskendefinition.</summary>
    public class ColumnDefinition
    {
        /// <summary>
        /// Name-based columns set columnName, and field-based ones set feldDefinitionID and
        /// maskeID. The other members keep their defaults of null or 0.
        /// </summary>
        private string columnName;
        private int width;
        private string caption;
        private int feldDefinitionID;
        private int maskeID;

        /// <summary>
        /// Passes a null caption, so Caption falls back to the column name: new
        /// ColumnDefinition("Menge", 80).Caption gives "Menge".
        /// </summary>
        public ColumnDefinition(string pColumnName, int pWidth) : this(pColumnName, pWidth, null) { }

        public ColumnDefinition(string pColumnName, int pWidth, string pCaption)
        {
            columnName = pColumnName;
            width = pWidth;
            caption = pCaption;
        }

        /// <summary>
        /// For an additional field, columnName and caption stay null, so Caption returns null until
        /// one of them is set.
        /// </summary>
        public ColumnDefinition(int pFeldDefinitionID, int pMaskeID, int pWidth)
        {
            feldDefinitionID = pFeldDefinitionID;
            maskeID = pMaskeID;
            width = pWidth;
        }

        public string ColumnName { get { return columnName; } set { columnName = value; } }
        public int Width { get { return width; } set { width = value; } }
        /// <summary>Die Überschrift; ohne eigene die des Spaltennamens.</summary>
        public string Caption { get { return caption ?? columnName; } set { caption = value; } }
        public int FeldDefinitionID { get { return feldDefinitionID; } set { feldDefinitionID = value; } }
        public int MaskeID { get { return maskeID; } set { maskeID = value; } }
    }

    /// <summary>Der angemeldete (oder ein) Benutzer aus TBL_BENUTZER.</summary>
    public class Benutzer
    {
        private int id;
        private string vorname;
        private string nachname;
        private string startModul;
        private string loginAccount;

        public Benutzer(int pID, string pVorname, string pNachname, string pLoginAccount, string pNTAccount, bool pAutoLogin, string pStartModul, int pPersonalID)
        {
            id = pID;
            loginAccount = pLoginAccount;
            vorname = pVorname;
            nachname = pNachname;
            startModul = pStartModul;
        }

        public int ID { get { return id; } }
        public string Vorname { get { return vorname; } }
        public string Nachname { get { return nachname; } }
        public string LoginAccount { get { return loginAccount; } }
        /// <summary>
        /// The only property that can be changed after construction.
        /// </summary>
        public string Startmodul { get { return startModul; } set { startModul = value; } }

        /// <summary>
        /// Plain concatenation, so a null Vorname gives a leading space rather than an exception.
        /// </summary>
        public override string ToString() { return vorname + " " + nachname; }
    }

    /// <summary>Bestand eines Inventars an einem Standort.</summary>
    public class InventarStandort
    {
        private int inventarID;
        private int standortID;
        private decimal menge;

        public InventarStandort(int pInventarID, int pStandortID, decimal pMenge)
        {
            inventarID = pInventarID;
            standortID = pStandortID;
            menge = pMenge;
        }

        public int InventarID { get { return inventarID; } }
        public int StandortID { get { return standortID; } }
        public decimal Menge { get { return menge; } }
    }

    /// <summary>InventarStandort mit den Bezeichnungen von Inventar und Standort.</summary>
    public class InventarStandortEx : InventarStandort
    {
        private string inventarBezeichnung;
        private string standortBezeichnung;
        private string standortBezeichnungKomplett;

        /// <summary>
        /// IDs and quantity go to the base constructor, and the three display texts are stored
        /// unchanged.
        /// </summary>
        public InventarStandortEx(int pInventarID, int pStandortID, decimal pMenge, string pInventarBezeichnung, string pStandortBezeichnung, string pStandortBezeichnungKomplett)
            : base(pInventarID, pStandortID, pMenge)
        {
            inventarBezeichnung = pInventarBezeichnung;
            standortBezeichnung = pStandortBezeichnung;
            standortBezeichnungKomplett = pStandortBezeichnungKomplett;
        }

        public string InventarBezeichnung { get { return inventarBezeichnung; } }
        public string StandortBezeichnung { get { return standortBezeichnung; } }
        public string StandortBezeichnungKomplett { get { return standortBezeichnungKomplett; } }
    }

    /// <summary>Bestand eines Inventars bei einer Person.</summary>
    public class InventarPersonal
    {
        /// <summary>
        /// Holds the Inventar object itself, while the person is referenced only by ID.
        /// </summary>
        private Inventar inventar;
        private int personalID;
        private decimal menge;

        public InventarPersonal(Inventar pInventar, int pPersonalID, decimal pMenge)
        {
            inventar = pInventar;
            personalID = pPersonalID;
            menge = pMenge;
        }

        public Inventar Inventar { get { return inventar; } }
        public int PersonalID { get { return personalID; } }
        public decimal Menge { get { return menge; } }
    }

    /// <summary>Ein Feld einer Maske (TBL_MASKEN_FELDER) mit seiner Felddefinition.</summary>
    public class MaskenFeld
    {
        public int Id;
        public int MaskenId;
        /// <summary>
        /// Nullable, because a mask field may carry no field definition ID. Felddefinition is a
        /// separate reference that nothing here keeps in step with it.
        /// </summary>
        public int? FelddefinitionId;
        public Felddefinition Felddefinition;
        public bool Pflichtfeld;
        /// <summary>
        /// Stored as given; nothing here sorts fields by it.
        /// </summary>
        public int Reihenfolge;
        public string DefaultWert;
    }

    /// <summary>Ein Knoten von TreeStruct: Wert, Tiefe (0 = oben), Kindknoten und ein beliebiges Tag.</summary>
    public class Node<T>
    {
        private T value;
        private int level;
        /// <summary>
        /// Created with the node, so Childnodes is never null and addNode can append at once.
        /// </summary>
        private List<Node<T>> childnodes = new List<Node<T>>();

        /// <summary>
        /// A new node starts at Level 0 until addNode or the setter changes it.
        /// </summary>
        public Node(T pValue) { value = pValue; }

        public T Value { get { return value; } }
        /// <summary>
        /// Public setter: changing a node's Level afterwards does not update the levels of its
        /// existing children.
        /// </summary>
        public int Level { get { return level; } set { level = value; } }
        public List<Node<T>> Childnodes { get { return childnodes; } }
        public object Tag;

        /// <summary>Hängt einen Kindknoten eine Ebene tiefer an.</summary>
        public Node<T> addNode(T pValue)
        {
            Node<T> node = new Node<T>(pValue);
            // For example, a root at 0 gets a child at 1, whose own child gets 2.
            node.Level = level + 1;
            childnodes.Add(node);
            // Returns the new child so deeper levels can be added to it directly.
            return node;
        }
    }

    /// <summary>Ein Suchkriterium über ein Zusatzfeld des Inventars.</summary>
    public class DynamicSearchParameter
    {
        /// <summary>
        /// Plain carrier filled by the caller; nothing here checks the values LogicalOperator may
        /// take.
        /// </summary>
        public string SearchText;
        public string LogicalOperator;
        public int FeldDefIdentifier;
    }

    /// <summary>
    /// Dienstart and Feuerwehr are fixed ID-name pairs without a ToString override, so they print
    /// as their type name.
    /// </summary>
    public class Dienstart
    {
        private int id;
        private string bezeichnung;
        public Dienstart(int pID, string pBezeichnung) { id = pID; bezeichnung = pBezeichnung; }
        public int ID { get { return id; } }
        public string Bezeichnung { get { return bezeichnung; } }
    }

    public class Feuerwehr
    {
        private int id;
        private string bezeichnung;
        /// <summary>
        /// Both values are set only by this constructor and cannot change afterwards.
        /// </summary>
        public Feuerwehr(int pID, string pBezeichnung) { id = pID; bezeichnung = pBezeichnung; }
        public int ID { get { return id; } }
        public string Bezeichnung { get { return bezeichnung; } }
    }
}
