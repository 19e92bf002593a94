using MiroVex.Basis.Views;
using System.Data;
using ZenraVo.DAL;

namespace MiroVex.Basis.Models
{
    /// <summary>
    /// Interface für das VerbrauchModel
    /// </summary>
    public interface IVerbrauchModel
    {
        #region Properties
        /// <summary>
        /// 
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Der Name der Tabelle in der die Barcode-Importdaten liegen
        /// </summary>
        string ImportTableName { get; set; }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        DataTable GetImportData(ZenraVo.DAL.DataAccessSQLClient pDAL);

        #region Observer
        /// <summary>
        /// Hinzufügen eines Observer für View Updates
        /// </summary>
        /// <param name="pView"></param>
        void AddObserver(IVerbrauchView pView);

        /// <summary>
        /// Remove Observer von der Liste
        /// </summary>
        /// <param name="pView"></param>
        void RemoveObserver(IVerbrauchView pView);

        /// <summary>
        /// Aktualisiert die Observer
        /// </summary>
        void NotifyObservers();
        #endregion
    }
}
