namespace MiroVex.Basis.Models
{
    using System.Data;
    using MiroVex.BLL;
    using ZenraVo.DAL;
    using MiroVex.Basis.Views;
    using ZenraVo.ITF;
    using ZenraVo.BLL;
    /// <summary>
    /// 
    /// </summary>
    public interface IVerbrauchDetailsModel
    {
        #region Properties

        /// <summary>
        /// 
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// 
        /// </summary>
        MiroVex.BLL.Einsatz.Einsatz EinsatzDetails { get; set; }

        /// <summary>
        /// Dazengruppe mit Materialverbrauch
        /// </summary>
        DataSet MaterialVerbrauch { get; }

        /// <summary>
        /// Tabelle mit Materialverbrauch
        /// </summary>
        DataTable MaterialVerbrauchParentTable { get; }

        /// <summary>
        /// Tabelleninformationen der Fahrzeuge
        /// </summary>
        DataTable FahrzeugInformationen { get; }

        /// <summary>
        /// Tabelle mit den Einsatzzeiten
        /// </summary>
        DataTable EinsatzZeiten { get; }

        /// <summary>
        /// Tabelle mit dem Personal, das im Einsatz war
        /// </summary>
        DataTable EinsatzPersonal { get; }

        /// <summary>
        /// Tabelle mit den dynamischen Einsatzdaten
        /// </summary>
        DataTable DynamischeEinsatzdaten { get; }

        /// <summary>
        /// 
        /// </summary>
        string DataTableNameImportdaten { get; }

        /// <summary>
        /// 
        /// </summary>
        string DataTableNameMaterialVerbrauch { get; }

        /// <summary>
        /// 
        /// </summary>
        string DataTableNameKFZ { get; }


        /// <summary>
        /// 
        /// </summary>
        DataAccessSQLClient DAL { get; set; }

        /// <summary>
        /// 
        /// </summary>
        IPluginHost Host { get; set; }
        #endregion
        #region Methoden
        /// <summary>
        /// Assigns a consumption quantity of an inventory item to a trip and a location. Zuweisen
        /// and VerbrauchHinzufuegen take the same parameters, so the caller must choose between
        /// them by intent, not by signature. pVerbrauchsart is passed as free text and has no fixed
        /// set of values in this interface. The location ids are plain integers, so an unknown id
        /// is not caught here. ZuweisungLoeschen and VerbrauchLoeschen both take a record id. Which
        /// table that id belongs to is decided by the method that is called, so passing a
        /// consumption id to ZuweisungLoeschen, or the other way round, does not match types at
        /// compile time.
        /// </summary>
        void Zuweisen(int pFahrtId, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pDatensatzId"></param>
        void ZuweisungLoeschen(int pDatensatzId);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pFahrtId"></param>
        /// <param name="pInventarId"></param>
        /// <param name="pStandortId"></param>
        /// <param name="pVerbrauchsMenge"></param>
        void VerbrauchHinzufuegen(int pFahrtId, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart);

        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="pDatensatzId"></param>
        void VerbrauchLoeschen(int pDatensatzId);

        /// <summary>
        /// 
        /// </summary>
        void Complete();
        #endregion

        #region Observer
        /// <summary>
        /// Hinzufügen eines Observer für View Updates
        /// </summary>
        /// <param name="pView"></param>
        void AddObserver(IVerbrauchDetailsView pView);
        /// <summary>
        /// Remove Observer von der Liste
        /// </summary>
        /// <param name="pView"></param>
        void RemoveObserver(IVerbrauchDetailsView pView);

        /// <summary>
        /// Aktualisiert die Observer
        /// </summary>
        void NotifyObservers();
        #endregion
    }
}
