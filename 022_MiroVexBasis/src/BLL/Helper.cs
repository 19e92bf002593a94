using ZenraVo.BLL;

namespace MiroVex.BLL
{
    public static class Helper
    {
        /// <summary>The ID of the location and of all locations below it, comma separated.</summary>
        public static string GetStandortIds(Standort pStandort)
        {
            string childIds = pStandort.ChildIDs;
            return string.IsNullOrEmpty(childIds) ? pStandort.ID.ToString() : pStandort.ID + "," + childIds;
        }
    }

    public static class CodeFlags
    {
        /// <summary>The code flags of eTBL_STATUSDEFINITIONEN (eTBL_EINSAETZE.StatusFlag).</summary>
        public enum EinsatzStatus
        {
            New,
            Completed
        }
    }

    /// <summary>A view shown in a mission's detail window.</summary>
    public interface IDetailsView
    {
    }
}
