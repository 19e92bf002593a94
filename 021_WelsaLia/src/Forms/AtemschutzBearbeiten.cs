/*
 * Lets the user view and change one person's total breathing-apparatus time, in minutes, for one
 * Dienstbuch entry. The constructor loads the stored total through clsAtemschutz, splits it into
 * the hour and minute boxes and remembers the displayed total. Saving writes the new total back,
 * and adds a history entry only when it differs from that remembered value.
 */
using System;
using System.Windows.Forms;
using ZenraVo.BLL;
using WelsaLia.BLL.Zugriff;

namespace WelsaLia.Forms
{
    public partial class AtemschutzBearbeiten : Form
    {
        #region Attribute
        private Personal m_Personal;
        private int m_DienstbuchID = 0;
        /// <summary>
        /// Total in minutes as displayed right after loading; compared on save to decide whether a
        /// history entry is written.
        /// </summary>
        private int zeitGesamt_Original = 0;
        #endregion

        #region Eigenschaften

        #endregion

        #region Konstruktor
        public AtemschutzBearbeiten(Personal personal, String DienstbuchID)
        {
            InitializeComponent();
            this.Text = personal.Nummer + " - " + personal.Vorname + " " + personal.Nachname;
            // DienstbuchID must be a numeric string, since int.Parse throws otherwise.
            m_DienstbuchID = int.Parse(DienstbuchID);
            m_Personal = personal;
            SetZeit();
            zeitGesamt_Original = ((int)numStunden.Value * 60) + (int)numMinuten.Value;
        }
        #endregion

        #region Methoden

        private void SetZeit()
        {
            int gesamtZeit = clsAtemschutz.GetAtemschutzZeitByDienstbuchAndPersonalID(m_DienstbuchID, m_Personal.ID);
            int stunden = 0;
            int minuten = 0;
            // Splits the minutes into hours and a remainder, e.g. 135 gives 2 hours and 15
            // minutes; below 60 the hours stay 0.
            if (gesamtZeit >= 60)
            {
                stunden = gesamtZeit / 60;
                minuten = gesamtZeit % 60;
            }
            else
            {
                minuten = gesamtZeit;
            }
            numStunden.Value = stunden;
            numMinuten.Value = minuten;
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            Int32 gesamtzeit = ((int)numStunden.Value * 60) + (int)numMinuten.Value;
            clsAtemschutz.SaveAtemschutzZeit(m_DienstbuchID, m_Personal.ID, gesamtzeit);
            // The total is saved even when unchanged, but the history records old and new value
            // only on a change, e.g. "Atemschutz 135 min" to "Atemschutz 150 min".
            if (zeitGesamt_Original != gesamtzeit)
            {
                clsDienstbuchHistorie.AddDienstbuchHistorie(m_DienstbuchID, m_Personal.Vorname + " " + m_Personal.Nachname, "Atemschutz " + zeitGesamt_Original.ToString() + " min", "Atemschutz " + gesamtzeit.ToString() + " min", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
            }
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
