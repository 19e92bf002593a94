/*
 * Dialog that either creates a cost type (Grund) or edits the one passed in, depending on the
 * Status given to the constructor. The constructor binds both fields, empty or from the passed
 * Grund. HasChanged enables the action button only when a field has changed and both fields are
 * valid. btnAktion_Click inserts once GetGrund finds the Kennung unused, or updates once
 * checkAngaben confirms the new Kennung belongs to no other record. A successful save sets
 * DialogResult.OK and closes the dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Verwaltung2.Kostenarten
{
    public partial class KostenartenHinfuegen : Form
    {
        /// <summary>
        /// Neu creates a record; Aktualisieren edits the Grund given to the constructor and reuses
        /// its ID.
        /// </summary>
        public enum Status { Neu, Aktualisieren };

        private Status myStatus;

        /// <summary>
        /// Read only in Aktualisieren mode, so it may be null for Neu, where no code path
        /// dereferences it.
        /// </summary>
        private Grund oKostenart;
        private KostenstellenDB oKostenstellenDB;

        public KostenartenHinfuegen(Status pStatus, Grund pKostenart)
        {
            myStatus = pStatus;
            oKostenart = pKostenart;

            InitializeComponent();

            // Formatting and the language switch walk the form's controls, so they must run after
            // InitializeComponent has created them.
            GlobalData.Feldformat.Format(this);
            oKostenstellenDB = new KostenstellenDB(GlobalData.DB.DAL);

            // The designer sets KeyPreview, so this handler sees key presses before the focused
            // field does.
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            if (myStatus.Equals(Status.Neu))
            {
                //Kostenart anlegen
                this.Text = GlobalData.ResourceManager.GetString("Autogen401", GlobalData.CultureInfo);
                feldKennung.bindControl(null);
                feldBezeichnung.bindControl(null);
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen343", GlobalData.CultureInfo);
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                //Kostenart aktualisieren
                this.Text = GlobalData.ResourceManager.GetString("Autogen402", GlobalData.CultureInfo);
                feldKennung.bindControl(pKostenart.Kennung);
                feldBezeichnung.bindControl(pKostenart.Bezeichnung);
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen216", GlobalData.CultureInfo);
            }

            CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (myStatus.Equals(Status.Neu))
            {
                // With no Kennung entered nothing happens and the dialog stays open.
                if (feldKennung.Wert != null)
                {
                    Grund lKostenart = oKostenstellenDB.GetGrund(feldKennung.Wert.ToString());
                    if (lKostenart == null)
                    {
                        // Convert.ToString turns a null Bezeichnung into an empty string, so the
                        // description is optional.
                        oKostenstellenDB.AddKostenart(feldKennung.Wert.ToString(), Convert.ToString(feldBezeichnung.Wert));
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen403", GlobalData.CultureInfo));
                    }
                }
            }
            else
            {
                if (checkAngaben())
                {
                    // The ID comes from the loaded record, so that row is updated while its
                    // Kennung and Bezeichnung are replaced.
                    Grund lKostenart = new Grund(oKostenart.ID, feldKennung.Wert.ToString(), Convert.ToString(feldBezeichnung.Wert));
                    oKostenstellenDB.UpdateKostenart(lKostenart);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private bool checkAngaben()
        {
            // The && order matters: isKorrektKennung reads oKostenart, so it runs only after the
            // mode and a positive ID are confirmed. Any failing condition shows the same message
            // as a duplicate Kennung.
            if (feldKennung.IstKorrekt && myStatus.Equals(Status.Aktualisieren) && oKostenart.ID > 0 && isKorrektKennung())
            {
                return true;
            }
            else
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen403", GlobalData.CultureInfo));
                return false;
            }

        }

        private void HasChanged(object sender, EventArgs e)
        {
            if (feldKennung.WurdeGeaendert || feldBezeichnung.WurdeGeaendert)
            {
                if (feldKennung.IstKorrekt && feldBezeichnung.IstKorrekt)
                {
                    btnAktion.Enabled = true;
                }
                else
                {
                    btnAktion.Enabled = false;
                }
            }
            else
            {
                btnAktion.Enabled = false;
            }
        }

        private bool isKorrektKennung()
        {
            // Example: the record was loaded with Kennung A1. Entering A1 again finds a Grund, but
            // it equals the original, so the check passes. Entering B2, which another record
            // already uses, returns false.
            if (oKostenstellenDB.GetGrund(feldKennung.Wert.ToString()) != null && !feldKennung.Wert.Equals(oKostenart.Kennung))
            {
                return false;
            }
            return true;
        }
    }
}
