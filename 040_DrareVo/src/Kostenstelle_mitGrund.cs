/*
 * Represents a Kostenstelle together with a Grund. One constructor copies ID, name, number, active
 * flag and prefix from an existing Kostenstelle and keeps the given Grund. The other builds both
 * from raw values, creating the Grund from its ID, code and description.
 */
using ZenraVo.BLL;

namespace DrareVo
{
    internal class Kostenstelle_mitGrund:Kostenstelle
    {
        private Grund _grund;

        public Grund Grund
        {
            get { return _grund; }
            set { _grund = value; }
        }
        

        public Kostenstelle_mitGrund(Kostenstelle pKostenstelle, Grund pGrund):
            base(pKostenstelle.ID,pKostenstelle.Bezeichnung,pKostenstelle.Nummer,pKostenstelle.Aktiv, pKostenstelle.Praefix)
        {
            _grund = pGrund;
        }

        public Kostenstelle_mitGrund(int pID, string pName
            , string pNummer, bool pAktiv, string pPraefix
            , int pGrundID, string pGrundKennung, string pGrundBezeichnung) :
            base(pID, pName, pNummer, pAktiv, pPraefix)
        {
            _grund = new Grund(pGrundID, pGrundKennung, pGrundBezeichnung);
        }

    }
}
