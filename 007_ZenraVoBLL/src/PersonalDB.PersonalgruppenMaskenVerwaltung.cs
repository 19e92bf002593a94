/*
 * Reads and edits how masks, their fields and dynamic lists are assigned to a personnel group,
 * always through the shared dal object with typed parameters. Masks and dynamic lists hang on a
 * group through link tables that carry a Reihenfolge column, and every read sorts by it, so
 * callers receive rows in display order. getFelderByMaskenID goes one level deeper and resolves
 * the fields of a single mask. Removing a mask from a group only drops a link row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        #region Masken und dynamische Listen der Personalgruppen (Verwaltung)

        /// <summary>
        /// Die Masken der Personalgruppe (ID = MaskenID, Name, Bezeichnung, Reihenfolge) in ihrer Reihenfolge.
        /// </summary>
        public DataTable getMasken_forPersonalgruppen(int pPersonalgruppenID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@PersonalgruppenID", pPersonalgruppenID, SqlDbType.Int);
            // The inner join returns only masks that have a link row for this group. The ID column
            // is the mask ID, and Reihenfolge comes from the link row, not from the mask.
            return dal.getDataTable("SELECT TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_MASKEN.Bezeichnung, pTBL_PERSONALGRUPPEN_MASKEN.Reihenfolge FROM TBL_MASKEN " +
                "INNER JOIN pTBL_PERSONALGRUPPEN_MASKEN ON pTBL_PERSONALGRUPPEN_MASKEN.MaskenID = TBL_MASKEN.ID " +
                "WHERE pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID = @PersonalgruppenID ORDER BY pTBL_PERSONALGRUPPEN_MASKEN.Reihenfolge", param);
        }

        /// <summary>Nimmt die Maske aus der Personalgruppe.</summary>
        public void deleteMaskeFromPersonalgruppen_Masken(int pPersonalgruppenID, int pMaskenID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@PersonalgruppenID", pPersonalgruppenID, SqlDbType.Int);
            param.Add("@MaskenID", pMaskenID, SqlDbType.Int);
            // Only the link between this group and this mask is deleted; the TBL_MASKEN row and
            // its field assignments stay. A pair that is not linked simply affects no rows.
            dal.sendStatement("DELETE FROM pTBL_PERSONALGRUPPEN_MASKEN WHERE PersonalgruppenID = @PersonalgruppenID AND MaskenID = @MaskenID", param);
        }

        /// <summary>Die Felder der Maske mit ihren Eigenschaften, in der Reihenfolge der Maske.</summary>
        public DataTable getFelderByMaskenID(int MaskenID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@MASKENID", MaskenID, SqlDbType.Int);
            // RelationID is the ID of the TBL_MASKEN_FELDER link row, separate from the field
            // definition ID. Pflichtfeld is read from that link, so the same field can be
            // mandatory in one mask and optional in another. The two left outer joins keep fields
            // without a regex or a selection; their Regex, Hint and SelektionenID columns are then
            // NULL.
            return dal.getDataTable("SELECT TBL_FELDDEFINITIONEN.ID, TBL_MASKEN_FELDER.ID as RelationID, TBL_MASKEN_FELDER.REIHENFOLGE, TBL_FELDDEFINITIONEN.MaskenUebergreifend, " +
                "TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.AnzahlZeilen, TBL_FELDDEFINITIONEN.maximalebreite, " +
                "TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_FELDDEFINITIONEN.Script, TBL_REGEX.Regex, " +
                "TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID FROM TBL_FELDDEFINITIONEN " +
                "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                "LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID " +
                "LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID " +
                "WHERE TBL_MASKEN_FELDER.MaskenID = @MASKENID ORDER BY TBL_MASKEN_FELDER.Reihenfolge", param);
        }

        /// <summary>
        /// Die dynamischen Listen der Personalgruppe (ID = DynlistenID, Tabelle, PK, Bezeichnung, DynlistenID, Reihenfolge) in ihrer Reihenfolge.
        /// </summary>
        public DataTable getDynListen_Personalgruppen_ByPersonalgruppenID(int pPersonalgruppenID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@PersonalgruppenID", pPersonalgruppenID, SqlDbType.Int);
            // The dynamic list ID appears twice, as TBL_DYNLISTEN.ID and as the link's
            // DynlistenID, together with the group ID, so callers can read either column. Order
            // follows the link's Reihenfolge.
            return dal.getDataTable("SELECT TBL_DYNLISTEN.ID, TBL_DYNLISTEN.Tabelle, TBL_DYNLISTEN.PK, TBL_DYNLISTEN.Bezeichnung, " +
                "TBL_PERSONALGRUPPEN_DYNLISTEN.PersonalgruppenID, TBL_PERSONALGRUPPEN_DYNLISTEN.DynlistenID, TBL_PERSONALGRUPPEN_DYNLISTEN.Reihenfolge " +
                "FROM TBL_DYNLISTEN INNER JOIN TBL_PERSONALGRUPPEN_DYNLISTEN ON TBL_DYNLISTEN.ID = TBL_PERSONALGRUPPEN_DYNLISTEN.DynlistenID " +
                "WHERE TBL_PERSONALGRUPPEN_DYNLISTEN.PersonalgruppenID = @PersonalgruppenID ORDER BY TBL_PERSONALGRUPPEN_DYNLISTEN.Reihenfolge", param);
        }

        #endregion
    }
}
