using System;
using System.Collections.Generic;
using System.Data;
using LanvaFen.BLL;
using LanvaFen.IMPORT.View;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.BLL.Mapping;

namespace LanvaFen.IMPORT.Model
{
    /// <summary>
    /// The model holds the file contents, the mapping and the database lookups shared by controller
    /// and views; views register by name and are told of changes via notifyObserver.
    /// </summary>
    public interface IPruefimporterModel
    {
        /// <summary>
        /// Der Pfad
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// Das Model zuruecksetzen
        /// </summary>
        void Clear();



        /// <summary>
        ///In der DB vorkommende Mappingdefinitionen
        /// </summary>
        List<string> MappingPruefDefinitionenBeschreibungDB { get; set; }

        /// <summary>
        /// Alle PruefDefinition mit dazugehoerigen Pruefschritto, Pruefmethode, 
        /// Pruefbezeichnungen in der Datenbank
        /// </summary>
        PruefDefinitionDictionary PfuefDefinitionCollectionDB { get; set; }

        /// <summary>
        /// Holt das Array von Mappingdefinitionen.
        /// </summary>
        MappingDefinition[] GetAlleMappingDefinitionArray { get; }

        /// <summary>
        /// In der Datei zuerkennende Mappingdefinitionen
        /// </summary>
        MappingDefinitionCollection AlleVorhandeneMappingDefinition { get; set; }

        /// <summary>
        /// Inhalt der Datei
        /// </summary>
        DataTable TableFile { get; set; }

        /// <summary>
        /// Die Pruefdefinitionen, mit der dazugehoerigen Beschreibung, die in der Datei gefunden wurde.
        /// Notwendig fuer das Zuweisen zwischen der DB und den File.
        /// </summary>
        List<string> PruefdefinitionenBeschreibungFile { get; set; }

        /// <summary>
        /// Die Pruefdefinitionen, die in der Datenbank stehen.
        /// </summary>
        Dictionary<string, int> PruefdefinitionenBeschreibungDB { get; set; }

        /// <summary>
        /// Tabelle mit den gefundenen Pruefdefinitionen in der Datei.
        /// </summary>
        DataTable PruefdefinitionFuerPruefschrittZuweisung { get; set; }

        /// <summary>
        /// Mappingdefinition, die die Datei beschreibt.
        /// </summary>
        MappingDefinition MappingDefinition { get; set; }

        /// <summary>
        /// fuegt einen View hinzu
        /// </summary>
        /// <param name="view"></param>
        /// <param name="name"></param>
        void addObserver(IPruefimporterView view, string name);

        /// <summary>
        /// entfernt einen View
        /// </summary>
        /// <param name="name"></param>
        void removeObserver(string name);

        /// <summary>
        /// Benachrichtigt die Views bei update
        /// </summary>
        void notifyObserver();
    }
}
