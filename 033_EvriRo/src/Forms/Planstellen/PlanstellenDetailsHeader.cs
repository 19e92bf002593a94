/*
 * Shows the heading of the Planstelle details: a bold line with number and name in
 * GlobalData.ColorBase, above an optional description text. SetPlanstelle fills both labels from
 * the given Planstelle and, when asked, reads the description through a PersonalDB built on the
 * passed data access object.
 */
namespace EvriRo.Forms.Planstellen
{
    using System.Drawing;
    using System.Windows.Forms;
    using ZenraVo.BLL;
    using ZenraVo.DAL;

    /// <summary>
    /// Kopf der Planstellendetails: Planstellennummer und Bezeichnung, darunter (auf Wunsch) die
    /// Stellenbeschreibung. Ohne Planstelle (Neuanlage) bleibt er leer.
    /// </summary>
    public class PlanstellenDetailsHeader : UserControl
    {
        private Label lblPlanstelle;
        private Label lblBeschreibung;

        public PlanstellenDetailsHeader()
        {
            this.lblBeschreibung = new Label();
            this.lblBeschreibung.Dock = DockStyle.Fill;
            this.lblPlanstelle = new Label();
            this.lblPlanstelle.Dock = DockStyle.Top;
            this.lblPlanstelle.Height = 30;
            this.lblPlanstelle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblPlanstelle.ForeColor = GlobalData.ColorBase;
            // The Fill label is added before the Top label, so the 30-pixel heading is docked
            // first and the description fills the rest below it.
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.lblPlanstelle);
        }

        /// <summary>Zeigt die Planstelle; pMitBeschreibung: Stellenbeschreibung aus der Datenbank dazu.</summary>
        public void SetPlanstelle(Planstelle pPlanstelle, DataAccessSQLClient pDAL, bool pMitBeschreibung)
        {
            if (pPlanstelle == null)
            {
                this.lblPlanstelle.Text = "";
                this.lblBeschreibung.Text = "";
                return;
            }
            // Number and name are joined by one space, so a null name leaves only the number and
            // that space.
            this.lblPlanstelle.Text = pPlanstelle.Planstellennummer + " " + pPlanstelle.Bezeichnung;
            // A new PersonalDB is created on each call, so the description is read from the
            // database every time it is requested. Without the flag the label is blanked rather
            // than keeping an earlier description.
            this.lblBeschreibung.Text = pMitBeschreibung ? new PersonalDB(pDAL).GetPlanstellenBeschreibung(pPlanstelle.ID) : "";
        }
    }
}
