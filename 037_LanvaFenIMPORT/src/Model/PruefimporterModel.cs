/*
 * Holds the import state: file path, mapping definition, CSV table, description lists, DB
 * dictionary and the test-definition collection. Views register under a name and are told to
 * refresh through notifyObserver, which calls update() on each of them. Only Clear and the setters
 * of PruefdefinitionenBeschreibungFile and PruefdefinitionFuerPruefschrittZuweisung notify; the
 * other setters change state without notifying. Several getters create an empty collection on
 * first access, so they do not return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.BLL;
using LanvaFen.IMPORT.View;
using LanvaFen.IMPORT.Properties;
using System.IO;
using LanvaFen.IMPORT.BLL.Mapping;



namespace LanvaFen.IMPORT.Model
{
    class PruefimporterModel : IPruefimporterModel
    {

        private string path;
        private MappingDefinition _mapping;
        /// <summary>
        /// Keyed by the name passed to addObserver, so each name can hold only one view.
        /// </summary>
        private Dictionary<string, IPruefimporterView> listener;
        private DataTable _CSVtable;
        private DataTable _PruefdefinitionFuerPruefschrittZuweisung;
        private List<string> _allePruefdefinitionenBeschreibung;
        private PruefDefinitionDictionary _pruefDefinitionCollection;
        private MappingDefinitionCollection _alleVorhandeneMappingDefinitionen;

        private Dictionary<string, int> _allePruefdefinitionenBeschreibungDB;

        private List<string> _mappingPruefdefinitionBeschreibungDB ;


        
        

        public PruefimporterModel()
        {
            // The dictionary is created here so that addObserver and notifyObserver work before
            // any other state is set.
            listener = new Dictionary<string, IPruefimporterView>();// Liste der Views
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an
        /// IPruefimporterModel reference.
        /// </summary>
        MappingDefinitionCollection IPruefimporterModel.AlleVorhandeneMappingDefinition
        {
            get { return _alleVorhandeneMappingDefinitionen ; }
            set 
            {  
                _alleVorhandeneMappingDefinitionen = null;
                _alleVorhandeneMappingDefinitionen = value; 
            }
        }

        public MappingDefinition[] GetAlleMappingDefinitionArray
        {
            get 
            { 
              // Needs the collection to have been assigned first. Each call returns a new array
              // holding the same MappingDefinition references.
              List<MappingDefinition> MappingDefinitionListe = new List<MappingDefinition>(_alleVorhandeneMappingDefinitionen.Values);
              return MappingDefinitionListe.ToArray();
            }
        }



        public List<string> PruefdefinitionenBeschreibungFile
        {
            get 
            {
                // Re-creates an empty list even after the setter assigned null.
                if (_allePruefdefinitionenBeschreibung == null) _allePruefdefinitionenBeschreibung = new List<string>();
                return _allePruefdefinitionenBeschreibung; 
            }
            set 
            { 
                _allePruefdefinitionenBeschreibung = value;
                // The setter notifies views; the DB variants below do not.
                notifyObserver();
            }
        }

        public Dictionary<string, int> PruefdefinitionenBeschreibungDB
        {
            get 
            {
                if (_allePruefdefinitionenBeschreibungDB == null)
                {
                    _allePruefdefinitionenBeschreibungDB = new Dictionary<string, int>();
                }
                return _allePruefdefinitionenBeschreibungDB; 
            }
            set 
            {
                _allePruefdefinitionenBeschreibungDB = value;
             }
        }

        public List<string> MappingPruefDefinitionenBeschreibungDB 
        {
            get 
            {
                if (_mappingPruefdefinitionBeschreibungDB == null) _mappingPruefdefinitionBeschreibungDB = new List<string>();
                return _mappingPruefdefinitionBeschreibungDB; 
            }
            set { _mappingPruefdefinitionBeschreibungDB = value; }
        }


        public void Clear()
        {
            // Collections are emptied in place, so references held elsewhere also see them empty.
            // Fields that are still null stay null. Path, the mapping itself,
            // MappingPruefDefinitionenBeschreibungDB and the mapping collection are left
            // untouched.
            if (_allePruefdefinitionenBeschreibung != null)        _allePruefdefinitionenBeschreibung.Clear();
            // DataTable.Clear removes rows but keeps the columns.
            if (_CSVtable != null)              _CSVtable.Clear();
            if (_PruefdefinitionFuerPruefschrittZuweisung != null) _PruefdefinitionFuerPruefschrittZuweisung.Clear();
            // Both checks are needed because the mapping is only created lazily.
            if (_mapping != null && _mapping.GetZellenOhnePruefschritte != null) _mapping.GetZellenOhnePruefschritte.Clear();
            if (_allePruefdefinitionenBeschreibungDB != null)   _allePruefdefinitionenBeschreibungDB.Clear();
            if (_pruefDefinitionCollection != null)             _pruefDefinitionCollection.Clear();

            // Views are notified once, after every collection is emptied.
            notifyObserver();
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public PruefDefinitionDictionary PfuefDefinitionCollectionDB
        {
            get { return _pruefDefinitionCollection; }
            set { _pruefDefinitionCollection = value; }
        }

        public DataTable PruefdefinitionFuerPruefschrittZuweisung
        {
            get { return _PruefdefinitionFuerPruefschrittZuweisung; }
            set { _PruefdefinitionFuerPruefschrittZuweisung = value; notifyObserver(); }
        }


        #region IPruefimporterModel Members

        public MappingDefinition MappingDefinition
        {
            get 
            {
                if (_mapping == null)
                {
                    // Created for GlobalData.CurrentUser at first access, so it belongs to whoever
                    // is current at that moment.
                    _mapping = new MappingDefinition(GlobalData.CurrentUser);

                }
                return _mapping; 

            }
            set
            {
                _mapping = value;
             }
        }

        public DataTable TableFile
        {
            get { return _CSVtable; }
            set { _CSVtable = value; }
        }

        public void addObserver(IPruefimporterView view, string name)
        {
            if (view != null)
            {
                // Dictionary.Add throws ArgumentException for a name already registered and
                // ArgumentNullException for a null name.
                listener.Add(name, view);
            }
            else
            {
                throw new Exception("View darf nicht NULL sein");
            }
        }
    
        public void removeObserver(string name)
        {
            // An unknown name is ignored.
            listener.Remove(name);
        }


        public void notifyObserver()
        {
            // Views must not add or remove observers inside update(), because changing the
            // dictionary during this loop makes enumeration throw InvalidOperationException.
            foreach (IPruefimporterView obs in listener.Values)
            {
                obs.update();
            }
        }

        #endregion
    }
}
