using System;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Löst einen Standort-Barcode auf: das Erkennungszeichen der Standortdefinition gefolgt von den
    /// Codes des Weges von der Wurzel bis zum Standort (Standort.Barcode).
    /// </summary>
    public class StandortResolver
    {
        private StandortDefinitionCollection definitionen;
        private StandortDictionary standorte;

        public StandortResolver(DataAccessSQLClient pDAL, StandortDefinitionCollection pDefinitionen, StandortDictionary pStandorte)
        {
            definitionen = pDefinitionen;
            standorte = pStandorte;
        }

        /// <summary>Der Standort einer der Definitionen mit diesem Barcode (Groß-/Kleinschreibung egal), sonst null.</summary>
        public object resolve(string pBarcode)
        {
            foreach (Standort s in standorte.Values)
                if (s.Definition != null && definitionen.Contains(s.Definition.ID) && string.Equals(s.Barcode, pBarcode, StringComparison.OrdinalIgnoreCase))
                    return s;
            return null;
        }
    }

    /// <summary>Löst einen Personal-Barcode (ohne "PO") oder eine Personal-ID auf.</summary>
    public class PersonalResolver
    {
        private PersonalDB personalDB;

        public PersonalResolver(DataAccessSQLClient pDAL)
        {
            personalDB = new PersonalDB(pDAL);
        }

        /// <summary>Das Personal zum Barcode, sonst null.</summary>
        public object resolve(string pBarcode)
        {
            return personalDB.GetPersonal(pBarcode);
        }

        public Personal resolve(int pPersonalID)
        {
            return personalDB.GetPersonal(pPersonalID);
        }
    }
}
