using System;
using ZenraVo.BLL;

namespace RalnoNix.BLL
{
    /// <summary>
    /// zur Definition der u.g. Status zur Anzeige von Lehrgängen innerhalb einer ComobBox
    /// </summary>
    public class LehrgangStatus:IHuDatenfeldType
    {
        /// <summary>
        /// Members take their numbers from their position, so LAUFEND is 0 and IN_PLANUNG is 1.
        /// Reordering or inserting members changes every stored number.
        /// </summary>
        public enum _Bezeichnung { LAUFEND, IN_PLANUNG, EINLADUNG_VERSCHICKEN, EINLADUNG_VERSCHICKT, BEENDET, ABGESCHLOSSEN, ABGESAGE_VERSCHICKEN, ABGESAGE_VERSCHICKT };
        private int id = 0;
        /// <summary>
        /// Starts as LAUFEND (0). The constructor always overwrites it.
        /// </summary>
        private _Bezeichnung bezeichnung = _Bezeichnung.LAUFEND;
        public LehrgangStatus(_Bezeichnung pBezeichnung)
        {
            bezeichnung = pBezeichnung;
        }

        public delegate void ChangedDelegate(object sender, EventArgs e);
        public event ChangedDelegate Changed;
        /// <summary>
        /// wie der Name schon sagt
        /// </summary>
        public string Bezeichnung
        {
            // This returns the member name as written, for example "IN_PLANUNG", including the
            // underscore.
            get { return bezeichnung.ToString(); }
        }

        /// <summary>
        /// wie der Name schon sagt
        /// </summary>
        public _Bezeichnung BezeichnungEnum
        {
            get { return bezeichnung; }
        }

        /// <summary>
        /// wie der Name schon sagt
        /// </summary>
        public int ID
        {
            get { return id; }
        }

        /// <summary>
        /// This returns the same text as Bezeichnung.
        /// </summary>
        public string BezeichnungKomplett
        {
            get { return bezeichnung.ToString(); }
        }
    }
}
