/*
 * Represents a container record whose values are all passed in through the constructor and read
 * back through get-only properties, except ArtDesParentStandortes, which is a public writable
 * field.
 */
namespace ZenraVo.BLL
{
    public class Container
    {
        /// <summary>
        /// The explicit int values 0, 1 and 2 keep casts between this enum and int stable.
        /// </summary>
        public enum StandortArt : int
        {
            istStandort = 0,
            istPersonal = 1,
            Builtin = 2
        }

        int id;
        public int ID
        {
            get { return id; }

        }
        int inventarID;
        public int InventarID
        {
            get { return inventarID; }
            
        }
        int standortID;
        /// <summary>
        /// Despite the shorter name, this returns the standortID field.
        /// </summary>
        public int Standort
        {
            get { return standortID; }
        }

        string bezeichnung;
        public string Bezeichnung
        {
            get { return bezeichnung; }
        }

        /// <summary>
        /// Because this is a plain field, callers can reassign it after construction.
        /// </summary>
        public StandortArt ArtDesParentStandortes;

        int parentID;
        bool aktiv;
        public bool Aktiv
        {
            get { return aktiv; }
        }
        public int ParentID
        {
            get { return parentID; }
        }

        /// <summary>
        /// Arguments are stored without checks, so a null pBezeichnung stays null.
        /// </summary>
        public Container(int pID, int pInventarID, int pStandortID, string pBezeichnung, int pParentID, StandortArt pArtdesParents, bool  pAktiv)
        {
            id = pID;
            inventarID = pInventarID;
            standortID = pStandortID;
            bezeichnung = pBezeichnung;
            parentID = pParentID;
            ArtDesParentStandortes = pArtdesParents;
            aktiv = pAktiv;
        }


    }
}
