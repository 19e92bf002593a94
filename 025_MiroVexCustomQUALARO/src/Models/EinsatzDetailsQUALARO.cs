using MiroVex.Basis.Models;

namespace MiroVex.Custom.QUALARO.Models
{
    /// <summary>
    /// QUALARO Anpassungen für das EinsatzDetails-Model
    /// </summary>
    class EinsatzDetailsQUALARO : EinsatzDetailsModel
    {
        /// <summary>
        /// Setting key for the per-unit price; must match the key used in VerbrauchDetailsQUALARO
        /// so both booking paths price items alike.
        /// </summary>
        private const string PREISEINHEIT = "QUALARO_PREIS_EINHEIT";

        internal EinsatzDetailsQUALARO(string pModelName)
            : base(pModelName)
        { }

        /// <summary>
        /// Verbrauch hinzufügen
        /// </summary>
        public override void VerbrauchHinzufuegen(int pFahrtenPK, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart)
        {
            // Without a host or data access layer nothing is booked and observers are not
            // notified.
            if (this.Host == null || this.Host.DAL == null)
                return;

            // A null price is passed on unchanged to the insert, so an item without a configured
            // price is still booked.
            double? preiseinheit = base.GetPreisEinheit(PREISEINHEIT, pInventarId);            

            // Inventar auf Fahrzeug verbuchen
            MiroVex.BLL.Einsatz.EinsatzDB db = new MiroVex.BLL.Einsatz.EinsatzDB(this.Host.DAL);
            if (db != null)
                db.InsertNewVerbrauch(pFahrtenPK, pInventarId, pStandortId, pVerbrauchsMenge, preiseinheit,
                    pVerbrauchsart, this.Host.BenutzerID);

            // Observer informieren und View aktualisieren
            NotifyObservers();
        }

    }
}
