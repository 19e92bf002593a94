/*
 * Overrides the add-consumption action of the mission details controller. It reads the trip and
 * vehicle ids from the selected row and loads the inventory available at the vehicle's locations.
 * The user then picks item, location, quantity and kind in a VerbrauchZuweisen dialog, and on OK
 * the choice goes to the model's VerbrauchHinzufuegen.
 */
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using MiroVex.Basis.Controllers;

using ZenraVo.BLL;
using MiroVex.CTR.UserControls;

namespace MiroVex.Custom.QUALARO.Controllers
{
    class EinsatzDetailsControllerQUALARO : EinsatzDetailsController
    {
        #region Konstruktor
        /// <summary>
        /// Konstruktor der Klasse EinsatzDetailsControllerQUALARO
        /// </summary>
        internal EinsatzDetailsControllerQUALARO()
        { }

        #endregion

        #region Methoden
        /// <summary>
        /// Einen neuen Materialverbrauch für einen bereits transportdurchgeführten
        /// Einsatz hinzufügen
        /// </summary>
        public override void VerbrauchHinzufuegen(DataRow pSelectedRow)
        {
            if (pSelectedRow == null)
                return;

            int fahrtenPK;
            // The row's Id is the trip key later handed to the model; a missing or non-numeric
            // value ends the action without any message.
            if (!int.TryParse(pSelectedRow["Id"].ToString(), out fahrtenPK))
                return;

            int fzgid;
            // Unlike the Id, an unreadable FahrzeugId is reported to the user, because the
            // location lookup and inventory query below both depend on it.
            if (!int.TryParse(pSelectedRow["FahrzeugId"].ToString(), out fzgid))
            {
                MessageBox.Show(
                    "Das Fahrzeug konnte nicht gefunden werden! Bitte kontrollieren Sie Ihre Inventardaten."
                , "Hinweis"
                , MessageBoxButtons.OK
                , MessageBoxIcon.Asterisk);

                return;
            }

            // Fahrzeug-Standort
            Standort fzgStandort = this.Model.Host.Standorte.Values_Berechtigt(this.Model.Host.UserRights).Get(fzgid);

            // Standort-IDs des linken Trees (Hub & Personaleinsatzort & FZ)
            string standortIDs = BLL.Helper.GetStandortIds(fzgStandort);

            // Standortabhängiges Inventar aus BLL holen
            InventarDB dbInventar = new InventarDB(this.Model.Host.DAL, this.Model.Host.UserRights);
            List<InventarStandortEx> inventarList = null;
            if (dbInventar != null)
                inventarList = dbInventar.GetInventarOnStandorteEx(standortIDs, null);


            VerbrauchZuweisen frmZuw = new VerbrauchZuweisen("Verbrauch hinzufügen und buchen");
            frmZuw.Caption = fzgStandort.Bezeichnung;
            frmZuw.SetInventarStandortList(inventarList, fzgStandort);

            // Only OK books anything; the dialog's InventarId, StandortId, Menge and Verbrauchsart
            // are read after it closes and passed to the model together with the trip key.
            if (frmZuw.ShowDialog() == DialogResult.OK)
            {
                if (this.Model != null)
                    this.Model.VerbrauchHinzufuegen(fahrtenPK, frmZuw.InventarId, frmZuw.StandortId, frmZuw.Menge, frmZuw.Verbrauchsart);
            }

        }


        #endregion

    }
}
