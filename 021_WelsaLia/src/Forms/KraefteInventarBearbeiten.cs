/*
 * Assigns an inventory item and a billing-relevant flag to one person for one Dienstbuch entry.
 * The constructor stores its inputs, either offers the given inventory table in the selection
 * field or disables that field, and then fills the controls through LoadDaten. Saving goes through
 * clsEinsatzkraefte: a new record is added when the form was opened as new; otherwise the record
 * whose ID LoadDaten found is updated.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using WelsaLia.BLL.Zugriff;

namespace WelsaLia.Forms
{
    public partial class KraefteInventarBearbeiten : Form
    {
        #region Attribute
        private Personal m_Personal;
        private int m_DienstbuchID = 0;
        /// <summary>
        /// Rows offered in the inventory selection; handed to the control only when the table has
        /// at least one row.
        /// </summary>
        private DataTable m_DtInventar = null;
        private Boolean m_IsNeu = false;
        /// <summary>
        /// ID of the existing record, set by LoadDaten in edit mode and passed to the update; stays
        /// null for new entries or when no record is found.
        /// </summary>
        private int? m_id = null;
        #endregion

        #region Eigenschaften

        #endregion

        #region Konstruktor
        public KraefteInventarBearbeiten(Boolean isNeu, Personal personal, String DienstbuchID, DataTable dtInventar)
        {
            InitializeComponent();
            this.Text = personal.Nummer + " - " + personal.Vorname + " " + personal.Nachname;
            m_DienstbuchID = int.Parse(DienstbuchID);
            m_Personal = personal;
            m_DtInventar = dtInventar;
            m_IsNeu = isNeu;

            // A null or empty table switches the inventory field off through Berechtigt instead of
            // giving it an empty list.
            if (dtInventar != null && dtInventar.Rows.Count > 0)
            {
                this.hdfInventar.AuswahlboxDatatable = m_DtInventar;
            }
            else
            {
                this.hdfInventar.Berechtigt = false;
            }

            // Runs last because it reads m_IsNeu, m_DienstbuchID and m_Personal, which are set
            // above.
            LoadDaten();
        }
        #endregion

        #region Methoden

        private void LoadDaten()
        {
            if (m_IsNeu == true) //Bei neuem Eintrag Controls zurücksetzen
            {
                hdfInventar.bindControl(null);
                hdfAbrechnung.bindControl(false);
            }
            else
            {
                // Only the first row of the result is used.
                DataTable dt = clsEinsatzkraefte.GetKraftByDienstbuchIDUndPersonalID(m_DienstbuchID, m_Personal.ID);
                if (dt != null && dt.Rows.Count > 0)
                {
                    m_id = (int)dt.Rows[0]["ID"];

                    // A database null turns into an empty string here, so a record without
                    // inventory leaves the inventory field unbound.
                    String inventarID = dt.Rows[0]["InventarID"].ToString();
                    if (!String.IsNullOrEmpty(inventarID))
                    {
                        int iInventarID;
                        if (int.TryParse(inventarID, out iInventarID))
                        {
                            String kennung = dt.Rows[0]["KennungBezeichnung"].ToString();
                            // Falls back to InventarBezeichnung when KennungBezeichnung is empty,
                            // so an item with ID 7 and no Kennung still shows its Bezeichnung.
                            if (!String.IsNullOrEmpty(kennung)) //Fahrerschulung muss auch ohne Kennungsbezeichnung aufgelöst werden können.
                            {
                                hdfInventar.bindControl(iInventarID, kennung);
                            }
                            else
                            {
                                hdfInventar.bindControl(iInventarID, dt.Rows[0]["InventarBezeichnung"].ToString());
                            }
                        }
                        else
                        {
                            // A non-numeric inventory ID clears the field instead of binding it.
                            hdfInventar.bindControl(null);
                        }
                    }
                    Boolean abrechnungsrelevant = false;
                    // Boolean.TryParse accepts "True" or "False" in any case; a database null or
                    // any other text leaves the flag false.
                    Boolean.TryParse(dt.Rows[0]["Abrechnungsrelevant"].ToString(), out abrechnungsrelevant);
                    hdfAbrechnung.bindControl(abrechnungsrelevant);
                }
            }
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Stays null when no inventory is chosen; the check reads Wert, while the ID itself
            // comes from WertID.
            Int32? InventarID = null;
            if (hdfInventar.Wert != null)
            {
                InventarID = (Int32)hdfInventar.WertID;
            }
            Boolean Abrechnungsrelevant = (Boolean)hdfAbrechnung.Wert;
            // m_IsNeu decides between insert and update; the update identifies the record by m_id.
            if (m_IsNeu == true)
            {
                clsEinsatzkraefte.AddEinsatzkraft(m_DienstbuchID, m_Personal.ID, InventarID, Abrechnungsrelevant);
            }
            else
            {
                clsEinsatzkraefte.UpdateEinsatzkraft(m_id, m_DienstbuchID, m_Personal.ID, InventarID, Abrechnungsrelevant);
            }
            // OK lets the caller tell a save apart from a cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void butAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
