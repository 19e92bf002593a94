namespace ZenraVo.BLL
{
    /// <summary>
    /// Bucht Inventar von einem Standort oder einer Person (Personal) an einen anderen Standort oder
    /// eine andere Person um (InventarDB.StandortWechsel). Der Typ nennt Quelle und Ziel: "S" Standort,
    /// "P" Personal, z.B. "SP" vom Standort an eine Person.
    /// </summary>
    public class StandortWechsel
    {
        private InventarDB inventarDB;
        private int benutzerID;

        public StandortWechsel(InventarDB pInventarDB, int pBenutzerID)
        {
            inventarDB = pInventarDB;
            benutzerID = pBenutzerID;
        }

        private static string art(object pOrt) { return pOrt is Personal ? "P" : "S"; }
        private static int id(object pOrt) { return pOrt is Personal ? ((Personal)pOrt).ID : ((Standort)pOrt).ID; }

        /// <summary>pQuelle und pZiel sind je ein Standort oder ein Personal.</summary>
        public void Do_StandortWechsel(int pInventarID, object pQuelle, object pZiel, decimal pMenge, string pBemerkung)
        {
            inventarDB.StandortWechsel(pInventarID, id(pQuelle), id(pZiel), pMenge, benutzerID, art(pQuelle) + art(pZiel), pBemerkung);
        }

        /// <summary>Wie Do_StandortWechsel, zugleich mit Wechsel der Kostenstelle (und Grund).</summary>
        public void Do_StandortWechselMitKST(int pInventarID, object pQuelle, object pZiel, decimal pMenge, string pBemerkung, int pKostenstelleID, int? pGrundID)
        {
            inventarDB.StandortWechselMitKST(pInventarID, id(pQuelle), id(pZiel), pMenge, benutzerID, art(pQuelle) + art(pZiel), pBemerkung, pKostenstelleID, pGrundID);
        }
    }
}
