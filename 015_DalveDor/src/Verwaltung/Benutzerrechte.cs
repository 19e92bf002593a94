/*
 * Edits the rights of one user. The constructor keeps the user ID and gives every data field the
 * shared DAL. Loading fetches that user's rights object and binds its eleven flags and the buyer
 * group to the fields. Each field change rechecks all fields, and Save is enabled only while every
 * field reports a correct value. Save copies the field values back into the same object,
 * serializes it and writes it for that user, while Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    public partial class Benutzerrechte : Form
    {
        /// <summary>
        /// Replaced on Load by the rights read for BenutzerID; Save then writes into that loaded
        /// instance.
        /// </summary>
        BLL.XMLRechte.Rechte Rechte = new BLL.XMLRechte.Rechte();
        /// <summary>
        /// Kept as object and compared by its ToString text, so any ID type passed in works for the
        /// own-user check on save.
        /// </summary>
        object BenutzerID;

        /// <summary>
        /// Neues Formular verwalten
        /// </summary>
        public Benutzerrechte(object pBenutzerID)
        {
            // Must run first, because the data fields assigned below are created here.
            InitializeComponent();
            BenutzerID = pBenutzerID;
            feldCANCELALL.DAL = Global.DAL;
            feldCANCELOWN.DAL = Global.DAL;
            feldDELETE.DAL = Global.DAL;
            feldDENYOTHER.DAL = Global.DAL;
            feldEDITALL.DAL = Global.DAL;
            feldEDITKREDITOR.DAL = Global.DAL;
            feldORDER.DAL = Global.DAL;
            feldREADOTHER.DAL = Global.DAL;
            feldSENDTOSAP.DAL = Global.DAL;
            feldEDITPOSITIONEN.DAL = Global.DAL;
            feldSETSTATUS.DAL = Global.DAL;
            feldEinkaeufergruppe.DAL = Global.DAL;

            // Save stays off until a field change proves every field correct.
            btnSave.Enabled = false;
        }

        // Event-Handler für die geänderten Werte innerhalb der Datenfeldern
        private void feld_HasChanged(object sender, EventArgs e)
        {
            bool isValid = true;

            // Alle Datenfelder im Formular durchgehen und prüfen ob alle Werte korrekt sind
            foreach (Control C in this.Controls)
            {
                // Exact type match: subclasses are skipped, and only direct children of the form
                // are visited, which covers all twelve fields.
                if (C.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn feld = (ZenraVo.CTR.HuDatenfeldDyn)C;
                    if (!feld.IstKorrekt)
                    {
                        isValid = false;
                    }
                }
            }

            // Wenn alles ok, Speichern Button aktiv schalten
            if (isValid)
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }
        //Ließt Rechte aus der Datenbank neu ein und bindet
        private void Benutzerrechte_Load(object sender, EventArgs e)
        {
            // Reads fresh rights each time the form loads, so edits made elsewhere since
            // construction are shown.
            Rechte = Global.GetRechte(BenutzerID);
            feldCANCELALL.bindControl(Rechte.CANCELALL);
            feldCANCELOWN.bindControl(Rechte.CANCELOWN);
            feldDELETE.bindControl(Rechte.DELETE);
            feldDENYOTHER.bindControl(Rechte.DENYOTHER);
            feldEDITALL.bindControl(Rechte.EDITALL);
            feldEDITKREDITOR.bindControl(Rechte.EDITKREDITOR);
            feldORDER.bindControl(Rechte.ORDER);
            feldREADOTHER.bindControl(Rechte.READOTHER);
            feldSENDTOSAP.bindControl(Rechte.SENDTOSAP);
            feldEDITPOSITIONEN.bindControl(Rechte.EDITPOSITIONEN);
            feldSETSTATUS.bindControl(Rechte.SETSTATUS);
            feldEinkaeufergruppe.bindControl(Rechte.EINKAEUFERGRUPPE);  
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null Wert converts to false, so an unset flag is saved as denied.
            Rechte.CANCELALL = Convert.ToBoolean(feldCANCELALL.Wert);
            Rechte.CANCELOWN = Convert.ToBoolean(feldCANCELOWN.Wert);
            Rechte.DELETE = Convert.ToBoolean(feldDELETE.Wert);
            Rechte.DENYOTHER = Convert.ToBoolean(feldDENYOTHER.Wert);
            Rechte.EDITKREDITOR = Convert.ToBoolean(feldEDITKREDITOR.Wert);
            Rechte.ORDER = Convert.ToBoolean(feldORDER.Wert);
            Rechte.READOTHER = Convert.ToBoolean(feldREADOTHER.Wert);
            Rechte.SENDTOSAP = Convert.ToBoolean(feldSENDTOSAP.Wert);
            Rechte.EDITPOSITIONEN = Convert.ToBoolean(feldEDITPOSITIONEN.Wert);
            Rechte.SETSTATUS = Convert.ToBoolean(feldSETSTATUS.Wert);
            Rechte.EDITALL = Convert.ToBoolean(feldEDITALL.Wert);
            // A missing buyer group is stored as an empty string, so the serialized rights never
            // hold null here.
            if (feldEinkaeufergruppe.Wert == null)
            {
                Rechte.EINKAEUFERGRUPPE = "";
            }
            else
                Rechte.EINKAEUFERGRUPPE = feldEinkaeufergruppe.Wert.ToString();
            Global.DB.UpdateBenutzerRechte(BenutzerID, Global.SerializeRechte(Rechte));

            // When the edited user is the logged-in one, the session rights are swapped at once,
            // so new permissions apply without logging in again.
            if (Global.BenutzerID.ToString().Equals(BenutzerID.ToString()))
                Global.Rechte = Rechte;

            Close();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
