/*
 * Completes a test after its pass or fail result is already known, and then propagates that
 * result. On load, the dialog shows the result in green or red and presets the date fields to now;
 * on a failure it also shows the next-appointment field. The finish button sets the test status,
 * records the completion through PruefungDB, and may override the test date. It may also switch
 * the item's readiness status and updates the in-memory test object. On a failure it additionally
 * stores the new appointment and can offer a work report built from collected error texts. Finally
 * it sets OK and reports the changed inventory item.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Data;

using LanvaFen.BLL;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;

namespace LanvaFen.Controls.Pruefung
{
    public partial class PruefungAbschluss : Form
    {
        private LanvaFen.BLL.Pruefung pruefung;
        private bool pruefergebnis;
        private Benutzer benutzer;

        /// <summary>
        /// The arguments are stored before InitializeComponent so that Load and the button handler
        /// can read them. Feldformat.Format runs after the controls exist.
        /// </summary>
        public PruefungAbschluss(LanvaFen.BLL.Pruefung pPruefung, bool pPruefergebnis, Benutzer pBenutzer)
        {
            this.pruefung = pPruefung;
            this.pruefergebnis = pPruefergebnis;
            this.benutzer = pBenutzer;
            this.InitializeComponent();
            GlobalDataPruefungen.Host.Feldformat.Format(this);
        }

        private void PruefungAbschluss_Load(object sender, EventArgs e)
        {
            // Both branches show the test date field preset to now. Only the failed branch shows
            // and presets the appointment field. Texts come from the resource manager in the host
            // culture.
            if (pruefergebnis)
            {
                this.lblPruefergebnis.ForeColor = Color.Green;
                this.lblPruefergebnis.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Bestanden", GlobalDataPruefungen.Host.CultureInfo);
                feld_Pruefdatum.Visible = true;
                feld_Pruefdatum.bindControl(DateTime.Now);
            }
            else
            {
                this.lblPruefergebnis.ForeColor = Color.Red;
                this.lblPruefergebnis.Text = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Fehler", GlobalDataPruefungen.Host.CultureInfo);
                feld_Termin.Visible = true;
                feld_Termin.bindControl(DateTime.Now);
                feld_Pruefdatum.Visible = true;
                feld_Pruefdatum.bindControl(DateTime.Now);

            }

            this.lblPruefer.Text = GlobalDataPruefungen.CurrentUser.ToString();
        }

        private void btnAbschluss_Click(object sender, EventArgs e)
        {
            PruefungDB db = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
            
            // MyStatus is set first because the inventory status block below branches on it.
            if(this.pruefergebnis)
                pruefung.MyStatus = LanvaFen.BLL.Pruefung.Status.Bestanden;
            else
                pruefung.MyStatus = LanvaFen.BLL.Pruefung.Status.Fehler;

            // The duration is converted from the NumericUpDown (0 to 999999, default 20) with
            // Convert.ToInt32, which rounds to the nearest even value. For example, 20.5 becomes
            // 20 and 21.5 becomes 22.
            db.PruefungsAbschluss(pruefung.Inventar.ID, pruefung.ID, pruefung.PruefDefinition.ID, null, Convert.ToInt32(numBenoetigteZeit.Value),this.pruefergebnis, this.textBoxBemerkung.Text, GlobalDataPruefungen.CurrentUser.ID);

            #region Setzen des Prüfungsdatums
            // The date is written separately only when its calendar day differs from today. Today
            // 09:00 against now 14:00 causes no update, while yesterday does.
            if (feld_Pruefdatum.Wert != null && Convert.ToDateTime(feld_Pruefdatum.Wert).Date != DateTime.Now.Date) 
            {
                GlobalDataPruefungen._pruefungDB.UpdatePruefung_ZuletztbearbeitetVon(pruefung, Convert.ToDateTime(feld_Pruefdatum.Wert), GlobalDataPruefungen.CurrentUser.ID);
            }
            #endregion

            #region Status im Inventar ändern, Änderung der Einsatzfähigkeit
            // Readiness changes only when the definition says this test affects status for the
            // item's product group. A failure sets NICHTEINSATZBEREIT and a pass sets
            // EINSATZBEREIT.
            if(GlobalDataPruefungen._pruefdefinitionDB.GetStatusAuswirkung(this.pruefung.Inventar.Warengruppe.ID, this.pruefung.PruefDefinition.ID))
            {
                InventarDB id = new InventarDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
                if(this.pruefung.MyStatus == LanvaFen.BLL.Pruefung.Status.Fehler)
                {
                    // assignStatus is called only when the status actually changes. The in-memory
                    // status is then copied so it matches the database.
                    if (this.pruefung.Inventar.Status != GlobalDataPruefungen.InventarStatus["NICHTEINSATZBEREIT"])
                    {
                        id.assignStatus(this.pruefung.Inventar, GlobalDataPruefungen.InventarStatus["NICHTEINSATZBEREIT"], GlobalDataPruefungen.CurrentUser);
                        this.pruefung.Inventar.Status = GlobalDataPruefungen.InventarStatus["NICHTEINSATZBEREIT"];
                    }
                }
                else if(this.pruefung.MyStatus == LanvaFen.BLL.Pruefung.Status.Bestanden)
                {
                    if (this.pruefung.Inventar.Status != GlobalDataPruefungen.InventarStatus["EINSATZBEREIT"])
                    {
                        id.assignStatus(this.pruefung.Inventar, GlobalDataPruefungen.InventarStatus["EINSATZBEREIT"], GlobalDataPruefungen.CurrentUser);
                        this.pruefung.Inventar.Status = GlobalDataPruefungen.InventarStatus["EINSATZBEREIT"];
                    }
                }
            }
            #endregion //Status im Inventar ändern, Änderung der Einsatzfähigkeit

            // These in-memory values are set after the database calls. Datum is always now,
            // whatever date feld_Pruefdatum holds.
            pruefung.BenoetigteZeit = Convert.ToInt32(numBenoetigteZeit.Value);
            pruefung.Benutzer = benutzer;
            pruefung.Datum = DateTime.Now;

            #region prüfenTermin_bewerten
            if (!this.pruefergebnis)
            {
                // A new appointment is stored only when the field has a value.
                if (feld_Termin.Wert != null)
                {
                    DateTime termin = Convert.ToDateTime(feld_Termin.Wert);
                    if (pruefung != null && pruefung.Inventar != null || pruefung.PruefDefinition != null)
                    {
                        GlobalDataPruefungen._pruefungDB.UpdatePruefTermin(pruefung.Inventar.ID, pruefung.PruefDefinition.ID, termin, GlobalDataPruefungen.CurrentUser.ID);
                    }
                }
                // A work report is offered only if the user has this function right, an
                // IArbeitsberichte service is registered, and the user answers Yes.
                if (GlobalDataPruefungen.Host.UserRights.hasObjectRight("Function", "open", "AddArbeitsbericht")) {
                    TalviTec.Contract.IArbeitsberichte IA = (TalviTec.Contract.IArbeitsberichte)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(TalviTec.Contract.IArbeitsberichte));
                    if (IA != null)
                    {
                        if (MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("ArbeitsberichtErstellen", GlobalDataPruefungen.Host.CultureInfo), "Arbeitsbericht erzeugen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The list starts with the remark if it is not empty, then adds each
                            // step's non-empty error texts. For example, a remark plus two texts
                            // gives three entries.
                            System.Collections.Generic.List<string> Fehlerliste = new System.Collections.Generic.List<string>();
                            if (!String.IsNullOrEmpty(this.textBoxBemerkung.Text)) Fehlerliste.Add(this.textBoxBemerkung.Text);

                            foreach (PruefungWert pw in pruefung.PruefWerte.Values)
                            {
                                int idSchritt = pw.SchrittID;

                                System.Data.DataTable dtFehlertexte = GlobalDataPruefungen._pruefungDB.getFehlerTexteEingesetzt(pruefung.ID, idSchritt);
                                foreach (System.Data.DataRow drFehlertext in dtFehlertexte.Rows)
                                {
                                    if (drFehlertext["Fehlertext"] != System.DBNull.Value && drFehlertext["Fehlertext"].ToString().Length > 0)
                                    {
                                        Fehlerliste.Add(drFehlertext["Fehlertext"].ToString());
                                    }
                                }
                            }
                            IA.NeuerArbeitsbericht(GlobalDataPruefungen.Host, pruefung.Inventar.ID, Fehlerliste);
                        }
                    }
                }

            }
            #endregion
            #region refreshObjectTreeView
            // For a modal dialog, setting DialogResult closes it. The inventory item is then
            // announced as changed with "U".
            this.DialogResult = DialogResult.OK;
            ServicesPruefungen.BuinessObjectChanged(this, pruefung.Inventar, "U");
            #endregion
        }
    }
}
