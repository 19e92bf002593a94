/*
 * A plain holder for one paged inventory search, made of public fields with no checks. It is
 * filled either field by field after the empty constructor, or all at once by the full
 * constructor, which copies each argument into its matching field.
 */
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Die Parameter der seitenweisen Inventarsuche (InventarDB.GetInventarPaged/GetInventarCount):
    /// Seite, Sortierung, die Filter als kommagetrennte ID-Listen und die Such- und Zusatzfelder.
    /// </summary>
    public class InventarSearchParameter
    {
        public bool GruppierteDaten;
        public int PageSize;
        /// <summary>
        /// CurrentPage and PageSize together select the page. No range is enforced here, and a
        /// default-constructed instance has 0 for both.
        /// </summary>
        public int CurrentPage;
        public string OrderByCol;
        public string OrderDirection;
        /// <summary>
        /// Each CSValues string holds comma-separated IDs, and the matching UserSelected flag
        /// records separately whether the user picked them. Abteilungen and Warengruppen have no
        /// such flag.
        /// </summary>
        public string StandorteCSValues;
        public bool UserSelectedStandorte;
        public string PersonalCSValues;
        public bool UserSelectedPersonal;
        public string AbteilungenCSValues;
        public string WarengruppenCSValues;
        public string KostenstellenCSValues;
        public bool UserSelectedKostenstelle;
        public string SelectedStatus;
        public string SearchText;
        public bool NurAktiveInventare;
        public bool Show0MengenInventare;
        public Dictionary<int, string> DynamicFeldDefinitionsSelect;
        public List<DynamicSearchParameter> SearchDynamicFields;
        public List<SelectedSearchParameter> SelectedSearchParams;
        /// <summary>
        /// Nullable so that "not set" can be told apart from any ID, including 0.
        /// </summary>
        public int? InventarId;

        /// <summary>
        /// Leaves every field at its default: strings, lists and the dictionary are null, numbers
        /// are 0, flags are false and InventarId is null.
        /// </summary>
        public InventarSearchParameter() { }

        public InventarSearchParameter(bool pGruppierteDaten, int pPageSize, int pCurrentPage, string pOrderByCol, string pOrderDirection,
            string pStandorte, bool pUserSelectedStandorte, string pPersonal, bool pUserSelectedPersonal,
            string pAbteilungen, string pWarengruppen, string pKostenstellen, bool pUserSelectedKostenstelle,
            string pStatus, string pSearchText, bool pNurAktiveInventare, bool pShow0MengenInventare,
            Dictionary<int, string> pDynamicFeldDefinitionsSelect, List<DynamicSearchParameter> pSearchDynamicFields,
            List<SelectedSearchParameter> pSelectedSearchParams, int? pInventarId)
        {
            GruppierteDaten = pGruppierteDaten;
            PageSize = pPageSize;
            CurrentPage = pCurrentPage;
            OrderByCol = pOrderByCol;
            OrderDirection = pOrderDirection;
            StandorteCSValues = pStandorte;
            UserSelectedStandorte = pUserSelectedStandorte;
            PersonalCSValues = pPersonal;
            UserSelectedPersonal = pUserSelectedPersonal;
            AbteilungenCSValues = pAbteilungen;
            WarengruppenCSValues = pWarengruppen;
            KostenstellenCSValues = pKostenstellen;
            UserSelectedKostenstelle = pUserSelectedKostenstelle;
            SelectedStatus = pStatus;
            SearchText = pSearchText;
            NurAktiveInventare = pNurAktiveInventare;
            Show0MengenInventare = pShow0MengenInventare;
            DynamicFeldDefinitionsSelect = pDynamicFeldDefinitionsSelect;
            SearchDynamicFields = pSearchDynamicFields;
            SelectedSearchParams = pSelectedSearchParams;
            InventarId = pInventarId;
        }
    }
}
