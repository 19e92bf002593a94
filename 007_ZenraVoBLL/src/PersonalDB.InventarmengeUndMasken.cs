/*
 * Two small lookups through the shared dal field: how much of an inventory item a person holds,
 * and which masks a personnel group shows, in their set order.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        /// <summary>Die Menge des Inventars bei der Person (TBL_INVENTAR_PERSONAL), 0 wenn sie keine hat.</summary>
        public decimal getInventarMengePersonal(int pInventarID, int pPersonalID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@InventarID", pInventarID, SqlDbType.Int);
            param.Add("@PersonalID", pPersonalID, SqlDbType.Int);
            decimal menge;
            // getScalar yields text. Anything that does not parse, such as the result for a
            // missing row, gives 0, so no assignment and a stored quantity of 0 look the same.
            return decimal.TryParse(dal.getScalar("SELECT Menge FROM TBL_INVENTAR_PERSONAL WHERE InventarID = @InventarID AND PersonalID = @PersonalID", param), out menge) ? menge : 0;
        }

        /// <summary>Die Masken der Personalgruppe (pTBL_PERSONALGRUPPEN_MASKEN) in ihrer Reihenfolge.</summary>
        public DataTable getMasken_forPersonal(int pPersonalgruppeID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@PersonalgruppenID", pPersonalgruppeID, SqlDbType.Int);
            return dal.getDataTable("SELECT * FROM pTBL_PERSONALGRUPPEN_MASKEN WHERE pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID = @PersonalgruppenID ORDER BY pTBL_PERSONALGRUPPEN_MASKEN.Reihenfolge", param);
        }
    }
}
