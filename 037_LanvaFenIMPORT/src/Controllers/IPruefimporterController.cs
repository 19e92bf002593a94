using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.Model;
using LanvaFen.IMPORT.BLL.Mapping;

namespace LanvaFen.IMPORT.Controllers
{
    public interface IPruefimporterController
    {
        IPruefimporterModel Model { get; set; }

        /// <summary>
        /// Holt aus der Datenbank alle vothandene Mappingdefinitionen
        /// </summary>
        void GetMappingdefinitionenDB();

        /// <summary>
        /// Fuegt eine neu angelegte Mappingdefinition in die Datenbank hinzu
        /// </summary>
        /// <param name="definition"></param>
        void InsertNewMappingDefDB(MappingDefinition definition);

        /// <summary>
        /// Holt alle Zellen in einer bestimmten Mappingdefinition.
        /// </summary>
        /// <param name="def"></param>
        void GetZellenMappingDefinitionDB(MappingDefinition def);


        /// <summary>
        /// Liest eine Pruefdefinitionsdatei.
        /// </summary>
        void ReadPruefDefinitionFile();

        /// <summary>
        /// Liest eine Vorschaudatei.
        /// </summary>
        /// <param name="def"></param>
        void ReadVorschauFile(MappingDefinition def);

        /// <summary>
        /// Aktualisiert den Datenblock in der Datei, falls User Anpassungen im View vorgenommen hat.
        /// </summary>
        /// <param name="delimiter"></param>
        /// <param name="hasHeader"></param>
        void UpdateFileAttribut(char delimiter, bool hasHeader);

        /// <summary>
        /// Sucht die Pruefungen in der Datei und die Pruefdefinitionen
        /// </summary>
        void MappingFile();

        /// <summary>
        /// Berechnet die Koordinaten der Zeichen
        /// </summary>
        MappingCalculator MappingCalculator { get; }

        /// <summary>
        /// Importiert die Datei in CTR-8 -Anwendung
        /// </summary>
        /// <returns></returns>
        bool ImportFile();

    }
}
