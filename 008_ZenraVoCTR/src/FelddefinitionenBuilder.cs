/*
 * Builds one dynamic field control per mask field on a container, then reads validation and values
 * back from those controls. BuildControl must run first. It sorts the mask fields by Reihenfolge,
 * sets up an HuDatenfeldDyn for each one, adds it to the container and keeps it in _datenFelder.
 * IsValid and GetFeldwerte both walk that list in the same order. After Dispose the list is null,
 * so those two methods can no longer iterate it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Dynamically creates a number of Controls required for a particular Datentyp
    /// </summary>
    public class FelddefinitionenBuilder: IDisposable
    {
        #region Constructor

        public FelddefinitionenBuilder() { }

        #endregion

        #region Destructor

        ~FelddefinitionenBuilder() { Dispose(false); }

        #endregion

        #region Properties

        /// <summary>
        /// Fields from the last BuildControl call, in Reihenfolge order; null before the first call
        /// and after disposal.
        /// </summary>
        List<HuDatenfeldDyn> _datenFelder;

        #endregion

        #region Methods

        public void BuildControl(Control control, List<MaskenFeld> maskenFelder)
        {
            // Each call starts a new list, so only fields from the latest build are validated and
            // read; controls added by earlier calls stay in their container.
            _datenFelder = new List<HuDatenfeldDyn>();

            // Sorts the caller's list in place, so the caller also sees the new order.
            maskenFelder.Sort(delegate(MaskenFeld mf1, MaskenFeld mf2)
            {
                return mf1.Reihenfolge.CompareTo(mf2.Reihenfolge);
            });

            foreach (MaskenFeld mf in maskenFelder)
            {
                HuDatenfeldDyn feldDyn = new HuDatenfeldDyn();
                feldDyn.FeldDefinitionID = (int)mf.FelddefinitionId;
                feldDyn.Pflichtfeld = mf.Pflichtfeld;
                if (mf.Felddefinition != null) feldDyn.Anzahl_Zeilen = mf.Felddefinition.AnzahlZeilen;
                // Width, editability and data type keep the control's own defaults when the
                // definition is missing or gives no value.
                if (mf.Felddefinition != null && mf.Felddefinition.MaximaleBreite != null) feldDyn.MaximaleBreite = mf.Felddefinition.MaximaleBreite;
                if (mf.Felddefinition != null && mf.Felddefinition.Editierbar != null) feldDyn.Editierbar = mf.Felddefinition.Editierbar;
                if (mf.Felddefinition != null && !string.IsNullOrEmpty(mf.Felddefinition.DatentypCode)) feldDyn.DatenTyp = mf.Felddefinition.DatentypCode;
                // Without a named definition the field gets a fixed placeholder label, and IsValid
                // reports that label if the field fails.
                if (mf.Felddefinition != null && !string.IsNullOrEmpty(mf.Felddefinition.Name)) feldDyn.Bezeichnung = mf.Felddefinition.Name;
                else feldDyn.Bezeichnung = "nicht angegeben";
                _datenFelder.Add(feldDyn);
                control.Controls.Add(feldDyn);
            }
        }


        /// <summary>
        /// returns true if all the fields hold correct values
        /// </summary>
        /// <param name="datenFeldBezeichnung">Name des Feldes, das einen Fehler hervorgerufen hat</param>
        public bool IsValid(out string datenFeldBezeichnung)
        {
            // Starting at false makes an empty field list invalid; otherwise the result is true
            // only when every field is correct.
            bool isValid = false;
            datenFeldBezeichnung = string.Empty ;
            foreach (HuDatenfeldDyn datenFeld in _datenFelder)
            {
                if (datenFeld.IstKorrekt)
                    isValid = true;
                else
                {
                    isValid = false;
                    // Reports the first incorrect field in display order and stops; for fields A
                    // correct, B wrong, C wrong, the result is false with B's label.
                    datenFeldBezeichnung = datenFeld.Bezeichnung;
                    break;
                }
            }
            return isValid;
        }


        public Dictionary<int, object> GetFeldwerte()
        {
            Dictionary<int, object> feldwerte = new Dictionary<int,object>();

            foreach (HuDatenfeldDyn feldDyn in _datenFelder)
            {
                // When two fields share a definition ID, the first one in display order supplies
                // the value and later ones are ignored.
                if (!feldwerte.ContainsKey(feldDyn.FeldDefinitionID))
                {
                    feldwerte.Add(feldDyn.FeldDefinitionID, feldDyn.Wert);
                }
            }

            return feldwerte;
        }
        #endregion

        #region IDisposable Members

        private bool _blnDisposed=false;

        /// <summary>
        /// Implementation of IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, which only sets the flag; the list is dropped only on an
        /// explicit Dispose, and repeated calls change nothing further.
        /// </summary>
        protected virtual void Dispose(bool blnDisposing)
        {
            if (!_blnDisposed)
            {
                if (blnDisposing)
                {
                    _datenFelder = null;
                }
            }
            _blnDisposed = true;
        }

        #endregion
        
    }
}
