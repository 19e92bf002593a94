using System.Data;
using ZenraVo.DAL;

namespace MiroVex.BLL.Verbrauch
{
    /// <summary>
    /// Consumption of a mission before it is accepted (eTBL_MATERIALVERBRAUCH): assigned to an
    /// inventory item on a location, nothing booked yet.
    /// </summary>
    public class VerbrauchDB
    {
        private DataAccessSQLClient _dal;

        public VerbrauchDB(DataAccessSQLClient pDAL)
        {
            _dal = pDAL;
        }

        /// <summary>Assigns an imported consumption of a trip to an inventory item on a location.</summary>
        public void AssignVerbrauch(int pFahrtId, int pInventarId, int pStandortId, int pMenge, double? pPreisEinheit, string pVerbrauchsart, int pBenutzerId)
        {
            _dal.excecuteStoredProcedure("hudiv_Einsatz_AddVerbrauch",
                Einsatz.EinsatzDB.VerbrauchParameter(pFahrtId, pInventarId, pStandortId, pMenge, pPreisEinheit, pVerbrauchsart, pBenutzerId));
        }

        /// <summary>Adds a consumption of a trip that was not imported.</summary>
        public void AddVerbrauch(int pFahrtId, int pInventarId, int pStandortId, int pMenge, double? pPreisEinheit, string pVerbrauchsart, int pBenutzerId)
        {
            _dal.excecuteStoredProcedure("hudiv_Einsatz_AddVerbrauch",
                Einsatz.EinsatzDB.VerbrauchParameter(pFahrtId, pInventarId, pStandortId, pMenge, pPreisEinheit, pVerbrauchsart, pBenutzerId));
        }

        /// <summary>Takes an assignment back; the imported consumption stays.</summary>
        public void ReverseVerbrauch(int pMaterialVerbrauchId)
        {
            Delete(pMaterialVerbrauchId);
        }

        public void DeleteVerbrauch(int pMaterialVerbrauchId)
        {
            Delete(pMaterialVerbrauchId);
        }

        private void Delete(int pMaterialVerbrauchId)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@ID", pMaterialVerbrauchId, SqlDbType.Int);
            _dal.ExecuteNonQuery("DELETE FROM eTBL_MATERIALVERBRAUCH WHERE Id = @ID AND VerbrauchId IS NULL", p);
        }
    }
}
