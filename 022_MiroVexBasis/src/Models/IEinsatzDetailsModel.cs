using System.Data;

using MiroVex.BLL;
using MiroVex.Basis.Views;

namespace MiroVex.Basis.Models
{
    using ZenraVo.ITF;
    using ZenraVo.DAL;
    /// <summary>
    /// Interface für das Basismodel der Einsatzdetails
    /// </summary>
    public interface IEinsatzDetailsModel
    {
        #region Properties
        /// <summary>
        /// Ein Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Die Einsatzdetails
        /// </summary>
        MiroVex.BLL.Einsatz.Einsatz EinsatzDetails { get; set; }

        /// <summary>
        /// Der Tabellenname für den materialverbrauch
        /// </summary>
        string TableNameEinsatzDetails { get; }

        /// <summary>
        /// Der Tabellenname für den materialverbrauch
        /// </summary>
        string DataTableNameKFZ { get; }
        
        /// <summary>
        /// Eine Datenzugriffsschicht
        /// </summary>
        ZenraVo.DAL.DataAccessSQLClient DAL { get;set;}

        /// <summary>
        /// Ein Host für den Zugriff auf andere Komponenten
        /// </summary>
        ZenraVo.ITF.IPluginHost Host { get; set; }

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
        #endregion

        /// <summary>
        /// Einen materialverbrauch hinzufügen
        /// </summary>
        /// <param name="pFahrtenPK"></param>
        /// <param name="pInventarId"></param>
        /// <param name="pStandortId"></param>
        /// <param name="pVerbrauchsMenge"></param>
        void VerbrauchHinzufuegen(int pFahrtenPK, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart);

        /// <summary>
        /// Einen Verbrauch löschen
        /// </summary>
        /// <param name="pDatensatzId"></param>
        void VerbrauchLoeschen(int pDatensatzId);

        /// <summary>
        /// Prüfen, ob der eingeloggte Benutzer die im Certificate hinterlegte Berechtigung hat
        /// </summary>
        /// <param name="pRightType">Bereich ODER Einzelrecht</param>
        /// <param name="pRight">Funktion</param>
        /// <param name="pCodeKey">Codekey</param>
        /// <returns>True/False</returns>
        bool IsUserRightAssigned(string pRightType, string pRight, string pCodeKey);


        #region Observer
        /// <summary>
        /// Hinzufügen eines Observer für View Updates
        /// </summary>
        /// <param name="pView"></param>
        void AddObserver(IEinsatzDetailsView pView);
        /// <summary>
        /// Remove Observer von der Liste
        /// </summary>
        /// <param name="pView"></param>
        void RemoveObserver(IEinsatzDetailsView pView);

        /// <summary>
        /// Aktualisiert die Observer
        /// </summary>
        void NotifyObservers();
        #endregion
    }
}
