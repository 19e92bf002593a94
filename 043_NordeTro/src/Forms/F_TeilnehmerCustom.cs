/*
 * Adds a free-form participant to a Begehung, or edits one, through four text fields: Anrede,
 * Vorname, Nachname and Firma. The one-argument constructor binds empty fields. The two-argument
 * constructor loads the row through GetCustomTeilnehmer and binds its values. Each field's
 * HasChanged event decides again whether Save may be clicked. Save reads the field values, calls
 * the add or update method, and closes with DialogResult.OK. Cancel closes without setting a
 * DialogResult.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

namespace NordeTro.Forms
{
    public partial class F_TeilnehmerCustom : Form
    {
        private string m_BegehungsID = "";
        /// <summary>
        /// An empty ID means add mode. btnSave_Click tests this to choose between
        /// AddBegehungsTeilnehmerCustom and UpdateBegehungsTeilnehmerCustom.
        /// </summary>
        private string m_CustomTeilnehmerID = "";
        private string m_Anrede = "";
        private string m_Vorname = "";
        private string m_Nachname = "";
        private string m_Firma = "";

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="BegehungsID">Id der Tabelle Begehung, Teilnehmer soll hinzugefügt werden</param>
        public F_TeilnehmerCustom(string BegehungsID)
        {
            InitializeComponent();
            m_BegehungsID = BegehungsID;
            this.Text = "Teilnehmer hinzufügen";
            this.hd_Anrede.bindControl(null);
            this.hd_Vorname.bindControl(null);
            this.hd_Nachname.bindControl(null);
            this.hd_Firma.bindControl(null);
            // Save stays disabled until hudatenfeld_HasChanged sees a change and a correct
            // Nachname.
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="BegehungsID">ID der Tabelle Begehung</param>
        /// <param name="CustomTeilnehmerID">Eindeutiger Schlüssel von Tabelle BegehungsTeilnehmerCustom</param>
        public F_TeilnehmerCustom(string BegehungsID, string CustomTeilnehmerID)
        {
            InitializeComponent();
            m_BegehungsID = BegehungsID;
            m_CustomTeilnehmerID = CustomTeilnehmerID;
            this.Text = "Teilnehmer bearbeiten";
            btnSave.Enabled = false;
            System.Data.DataTable dt = NordeTro.BLL.Zugriff.Teilnehmer.GetCustomTeilnehmer(CustomTeilnehmerID);
            // If the lookup returns null or no rows, bindControl is never called for these fields,
            // and the m_ values stay empty strings.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is read. Any further rows for the same ID are ignored.
                    m_Anrede = dt.Rows[0]["Anrede"].ToString();
                    m_Vorname = dt.Rows[0]["Vorname"].ToString();
                    m_Nachname = dt.Rows[0]["Nachname"].ToString();
                    m_Firma = dt.Rows[0]["Firma"].ToString();
                    this.hd_Anrede.bindControl(m_Anrede);
                    this.hd_Vorname.bindControl(m_Vorname);
                    this.hd_Nachname.bindControl(m_Nachname);
                    this.hd_Firma.bindControl(m_Firma);
                }
            }
        }

        #endregion Konstruktor Ende

        #region Schaltflächen

        /// <summary>
        /// Button: Speichern eines Custom Teilnehmers
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null Wert is passed on as null rather than as an empty string, both for add and
            // for update.
            m_Anrede = this.hd_Anrede.Wert != null ? this.hd_Anrede.Wert.ToString() : null;
            m_Vorname = this.hd_Vorname.Wert != null ? this.hd_Vorname.Wert.ToString() : null;
            m_Nachname = this.hd_Nachname.Wert != null ? this.hd_Nachname.Wert.ToString() : null;
            m_Firma = this.hd_Firma.Wert != null ? this.hd_Firma.Wert.ToString() : null;

            if (String.IsNullOrEmpty(m_CustomTeilnehmerID))
                NordeTro.BLL.Zugriff.Teilnehmer.AddBegehungsTeilnehmerCustom(m_BegehungsID, m_Anrede, m_Vorname, m_Nachname, m_Firma);
            else
                NordeTro.BLL.Zugriff.Teilnehmer.UpdateBegehungsTeilnehmerCustom(m_CustomTeilnehmerID, m_Anrede, m_Vorname, m_Nachname, m_Firma);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Button: Chanceln
        /// </summary>
        private void btnChancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Schaltflächen Ende

        #region Event Handler

        //Event erzeugt von den verwendeten Controls im Panel
        private void hudatenfeld_HasChanged(object sender, EventArgs e)
        {
            // Resetting first lets Save be enabled only when at least one field reports a change
            // and Nachname, the one field marked Pflichtfeld in the designer, reports IstKorrekt.
            // A change to the other fields alone is not enough while Nachname is not correct.
            btnSave.Enabled = false;
            if (this.hd_Anrede.WurdeGeaendert || this.hd_Firma.WurdeGeaendert || this.hd_Nachname.WurdeGeaendert || this.hd_Vorname.WurdeGeaendert)
            {
                if (this.hd_Nachname.IstKorrekt)
                {
                    btnSave.Enabled = true;
                }
            }
        }

        #endregion Event Handler Ende
    }
}
