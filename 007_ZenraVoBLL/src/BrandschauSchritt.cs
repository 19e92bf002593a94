/*
 * Holds the recorded result of one BrandschauSchritt as a plain mutable value: an ID, a TextID, a
 * boolean Ergebnis, a free-text Bemerkung and three independent flags. The constructor fills every
 * field at once, and each property then reads or replaces its field with no checks or
 * notifications.
 */
namespace ZenraVo.BLL
{
    public class BrandschauSchritt
    {
        #region Felder
        private int id;
        private int brandschauTextID;
        private bool ergebnis;
        private string bemerkung;
        private bool baulich;
        private bool organisatorisch;
        private bool einsatzrelevant;
        #endregion
        #region Eigenschaften
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// TextID reads and writes the brandschauTextID field under a shorter name, and any int is
        /// accepted.
        /// </summary>
        public int TextID
        {
            get { return brandschauTextID; }
            set { brandschauTextID = value; }
        }

        public bool Ergebnis
        {
            get { return ergebnis; }
            set { ergebnis = value; }
        }

        public string Bemerkung
        {
            get { return bemerkung; }
            set { bemerkung = value; }
        }

        public bool Baulich
        {
            get { return baulich; }
            set { baulich = value; }
        }

        public bool Organisatorisch
        {
            get { return organisatorisch; }
            set { organisatorisch = value; }
        }

        public bool Einsatzrelevant
        {
            get { return einsatzrelevant; }
            set { einsatzrelevant = value; }
        }
        #endregion
        #region Konstrukoren
        /// <summary>
        /// Each parameter maps one-to-one onto its field, and the three flags are stored
        /// independently, so any combination, including all false, is allowed.
        /// </summary>
        public BrandschauSchritt(int pID, int pTextID, bool pErgebnis, string pBemerkung, bool pBaulich, bool pOrganisatorisch, bool pEinsatzrelevant)
        {
            id = pID;
            brandschauTextID = pTextID;
            ergebnis = pErgebnis;
            bemerkung = pBemerkung;
            baulich = pBaulich;
            organisatorisch = pOrganisatorisch;
            einsatzrelevant = pEinsatzrelevant;
        }
        #endregion
    }
}
