/*
 * Holds one import mapping: separator, header flag, start coordinate and size, creator and
 * creation time, plus its cells. addZelle routes each cell by its CodeFlag: cells flagged
 * "PRUEFSCHRITT" are grouped into lists keyed by PruefdefBeschreibung, and all others go into a
 * dictionary keyed by CodeFlag, where a later cell replaces an earlier one. AddZellen clears only
 * that plain-cell dictionary before adding the given cells. GetAlleZellen merges both stores,
 * while the lookup methods each read just one of them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using LanvaFen.BLL;
using ZenraVo.BLL;
using System.Drawing;

namespace LanvaFen.IMPORT.Mapping
{
    public class MappingDefinition
    {
        #region Felder
        private int _id;
        private string _name;
        private string _beschreibung;
        private string _pruefgeraet;
        private Benutzer _erstelltVon;
        private DateTime _erstelltAm;
        private char _trenner = ',';
        private Point _startKoordinate;
        private Point _groesse;
        private Dictionary<string, Zelle> _zellen;
        /// <summary>
        /// Created lazily by the first step cell, so it stays null until then and every reader
        /// checks for null first.
        /// </summary>
        private Dictionary<string, List<Zelle>> _pruefschritteZellen;
        private bool _hasHeader = false;
        int counter = 0;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Stamps the current time and starts with an empty plain-cell dictionary; the step-cell
        /// groups stay null.
        /// </summary>
        public MappingDefinition(Benutzer currentUser)
        {
            _erstelltAm = DateTime.Now;
            _erstelltVon = currentUser;
            _zellen = new Dictionary<string, Zelle>();
        }

        /// <summary>
        /// TryGetValue leaves the out value at default, so an unknown code flag yields null rather
        /// than an exception.
        /// </summary>
        public Zelle GetZelleBeschreibung(string codeFlag)
        {
            Zelle z;
            _zellen.TryGetValue(codeFlag, out z);
            return z;
        }

        /// <summary>
        /// The given cell dictionary is stored by reference, so later addZelle or removeZelle calls
        /// change the caller's dictionary too, and its entries are not sorted into step groups.
        /// </summary>
        public MappingDefinition(int id, string  name, string beschreibung, string pruefgeraet, Benutzer ersteller, DateTime erstelltAm, 
            Point startKoordinate, Point groesse, char trenner,bool hasHeader, Dictionary<string, Zelle> zellen,
            Dictionary<int, PruefDefinitionSchritt> pruefschritte)
        {
            this._id = id;
            this._name = name;
            this._pruefgeraet = pruefgeraet;
            this._trenner = trenner;
            this._beschreibung = beschreibung;
            this._erstelltVon = ersteller;
            this._zellen = zellen;
            this._hasHeader = hasHeader;
            this._erstelltAm = erstelltAm;
            this._startKoordinate = startKoordinate;
            this._groesse = groesse;
        }

        public MappingDefinition(int id, string name, string beschreibung, string pruefgereat, Benutzer ersteller, DateTime erstelltAm,
            Point startKoordinate, Point groesse, char trenner, bool hasHeader)
        {
            this._id = id;
            this._name = name;
            this._trenner = trenner;
            this._beschreibung = beschreibung;
            this._erstelltVon = ersteller;
            this._hasHeader = hasHeader;
            this._erstelltAm = erstelltAm;
            this._startKoordinate = startKoordinate;
            this._groesse = groesse;
            this._pruefgeraet = pruefgereat;
            this._zellen = new Dictionary<string, Zelle>();
        }
        #endregion
        #region Properties

        public int ID { 
            get { return _id; } 
            set { _id = value; } 
        }
        public char Trenner {  
            get { return _trenner; } 
            set { _trenner = value; } 
        }
        public string Beschreibung {  
            get { return _beschreibung; } 
            set { _beschreibung = value; } 
        }
        public string Name {
            get { return _name; }
            set { _name = value; }
        }
        public Benutzer Ersteller { get { return _erstelltVon; } }
        /// <summary>
        /// Copies only the plain cells into a new list on each call, so adding to or removing from
        /// the list does not touch the definition; the Zelle objects themselves are shared.
        /// </summary>
        public List<Zelle> GetZellenOhnePruefschritte {
            get { 
                List<Zelle> allezellen = new List<Zelle>(_zellen.Values);
                return allezellen; 
            }
        }

        public Point StartKoordinate { 
            get { return _startKoordinate; } 
            set { _startKoordinate = value; } 
        }
        public Point Groesse { 
            get { return _groesse; } 
            set { _groesse = value; } 
        }
        public string Pruefgereat { 
            get { return _pruefgeraet; } 
            set { _pruefgeraet = value; } 
        }
        public bool HasHeader { 
            get { return _hasHeader; } 
            set { _hasHeader = value; } 
        }
        public int getAnzahlZellen {
            get { return _zellen.Count; }
        }
        public DateTime CreateDate { get { return _erstelltAm; } }
        public List<Zelle> GetAlleZellen {
            get
            { 
                // Plain cells come first, then each step group's cells are appended in turn.
                List<Zelle> allezellen = new List<Zelle>(_zellen.Values);
                if (_pruefschritteZellen != null)
                {
                    foreach (List<Zelle> pruefschritte in _pruefschritteZellen.Values)
                    {
                        allezellen.AddRange(pruefschritte);
                    }
                }
                return allezellen; 
            }
        }
        /// <summary>
        /// The key matches the PruefdefBeschreibung that addZelle groups by, not a CodeFlag; the
        /// result is null both before any step cell exists and for an unknown key.
        /// </summary>
        public List<Zelle> GetPruefschritteByCode(string codeFlag)
        {
            List<Zelle> pruefschritte = null;
            if (_pruefschritteZellen != null)
                _pruefschritteZellen.TryGetValue(codeFlag, out pruefschritte);
            return pruefschritte;
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Replaces the plain cells with the given ones, but step groups built by earlier calls are
        /// kept and the new step cells are appended to them.
        /// </summary>
        public void AddZellen(ICollection<Zelle> cells)
        {
            if (_zellen != null)
                _zellen.Clear();
            else
                _zellen = new Dictionary<string, Zelle>();
            foreach(Zelle z in cells)
            {
                addZelle(z);
            }
        }
        public void addZelle(Zelle cell)
        {
            // Example: two step cells with PruefdefBeschreibung "A" and one with "B" give groups A
            // with two cells and B with one cell.
            if (cell.CodeFlag.Equals("PRUEFSCHRITT"))
            {
                if (_pruefschritteZellen == null)
                    _pruefschritteZellen = new Dictionary<string, List<Zelle>>();
                // A step cell is never replaced, so adding the same cell twice lists it twice in
                // its group.
                if(_pruefschritteZellen.ContainsKey(cell.PruefdefBeschreibung))
                {
                    List<Zelle> pruefschritte;
                    _pruefschritteZellen.TryGetValue(cell.PruefdefBeschreibung, out pruefschritte);
                    pruefschritte.Add(cell);
                }
                else{
                    List<Zelle> pruefschritte = new List<Zelle>();
                    pruefschritte.Add(cell);
                    _pruefschritteZellen.Add(cell.PruefdefBeschreibung,pruefschritte);
                }
            }
            else{
                // Remove-then-add replaces without a duplicate-key exception: adding cells X then
                // Y with the same CodeFlag keeps only Y.
                if ( _zellen.ContainsKey(cell.CodeFlag)){
                    _zellen.Remove(cell.CodeFlag);
                }
                _zellen.Add(cell.CodeFlag,cell);
            }
        }
        /// <summary>
        /// Affects only plain cells; step groups are untouched, and an unknown code flag is
        /// ignored.
        /// </summary>
        public void removeZelle(string codeFlag)
        {
            _zellen.Remove(codeFlag);
        }

        public Zelle GetZelleByCodeFlag(string codeFlag)
        {
            Zelle zelle=null;
            _zellen.TryGetValue(codeFlag, out zelle);
            return zelle;
        }

        /// <summary>
        /// Wherever the definition is turned into text, its name is shown, or null if no name was
        /// set.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
        #endregion
    }
}
