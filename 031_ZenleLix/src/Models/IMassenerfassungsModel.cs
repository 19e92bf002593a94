/*
 * Model contract for the Massenerfassung. Its calls cover the list structure, masks per group,
 * identifying a row and saving values. It keeps IMassenerfassungsView observers, registered
 * through AddObserver and RemoveObserver. It also exposes import and mapping settings and result
 * state such as SavingSuccessful and ErrorMessage.
 */
using ZenleLix.Views;
using System.Data;
using System.Collections.Generic;

namespace ZenleLix.Models
{
    public interface IMassenerfassungsModel
    {
        void setDynList(int pID, string pName);
        DataTable getPreparedDynTableStructure();
        DataTable getMasksByGroupId(int pId);
        DataTable getPossibleFormatedEntities();
        int identify(DataRow pUniqueValue);
        void save(DataTable pValues);
        void AddObserver(IMassenerfassungsView pView);
        void RemoveObserver(IMassenerfassungsView pView);
        void NotifyObservers();
        bool FeldwertAktualisieren { get; set; }
        Dictionary<string, int> NeueFeldwertEintraege { get; set; }
        bool FeldwertUpdateSuccessfull { get; set; }
        ImportConfig ImportConfiguration { get; set; }
        BLL.MappingConfig MappingConfiguration { get; set; }
        int DynListID { get; }
        string DynListTableName { get; }
        bool SavingSuccessful { get; }
        string ErrorMessage { get; }
        bool Importing { get; set; }
        bool UseProgressFile { get; set; }
        DataTable AvailableLists { get; }
    }
}
