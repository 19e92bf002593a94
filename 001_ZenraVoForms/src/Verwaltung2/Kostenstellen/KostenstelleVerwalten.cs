/*
 * Dialog that creates a cost centre or edits the one passed in, depending on Status. The
 * constructor binds name, active flag, number and prefix. It keeps the loaded name and number in
 * lastName and lastCode, so the uniqueness checks ignore the record's own values. btnAktion_Click
 * runs checkName, then checkCode. A new cost centre is inserted, granted object rights, added to
 * GlobalData.Kostenstellen and shown in the rights dialog. An edit writes every field back, or
 * opens the rights dialog when nothing changed. The button's enabled state is set in the
 * constructor, reset in Load and then kept by the shared HasChanged handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Kostenstellen
{
    public partial class KostenstelleVerwalten : Form
    {
        public enum Status { Neu, Aktualisieren };

        private Kostenstelle kostenstelle;
        private KostenstellenDB kostenstellenDB;

        private Status myStatus;

        /// <summary>
        /// Values as loaded. They are empty for a new cost centre, so any existing name or number
        /// counts as a clash.
        /// </summary>
        private String lastName;
        private String lastCode;

        public KostenstelleVerwalten(Status pStatus, Kostenstelle pKostenstelle)
        {
            this.kostenstelle = pKostenstelle;
            this.kostenstellenDB = new KostenstellenDB(GlobalData.DB.DAL);
            this.myStatus = pStatus;

            // Fixed prefix choices, used only when editing; a new cost centre takes its choices
            // from the database instead.
            this.mPraefixListen = new List<string>();
            this.mPraefixListen.Add("KST");
            this.mPraefixListen.Add("LBK");

            InitializeComponent();

            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            if (myStatus.Equals(Status.Neu))
            {
                this.Text = GlobalData.ResourceManager.GetString("Autogen420", GlobalData.CultureInfo);
                feldKstName.bindControl(null);
                // A new cost centre starts active.
                feldKstStatus.bindControl(true);
                feldKstCode.bindControl(null);

                DataTable lotabPraefix = null;
                // The prefix table is used only if the prefix store exists and returns a non-empty
                // table. Every other case passes no source and just preselects KST.
                if (this.kostenstellenDB.ExistsPraefix() && kostenstellenDB.GetKostenstellenPraefix() != null)
                {
                    lotabPraefix = this.kostenstellenDB.GetKostenstellenPraefix();

                    if (lotabPraefix.Rows.Count > 0)
                    {
                        cbfeldKstPraefix._SetControl(lotabPraefix, "KST");
                    }
                    else
                    {
                        cbfeldKstPraefix._SetControl(null, "KST");
                    }
                }
                else
                {
                    cbfeldKstPraefix._SetControl(null, "KST");
                }

                lastName = "";
                lastCode = "";
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen343", GlobalData.CultureInfo);
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                this.Text = GlobalData.ResourceManager.GetString("Autogen421", GlobalData.CultureInfo);
                feldKstName.bindControl(kostenstelle.Bezeichnung);
                feldKstStatus.bindControl(kostenstelle.Aktiv);
                feldKstCode.bindControl(kostenstelle.Nummer);
                // Editing offers the fixed KST/LBK list, with the stored prefix preselected.
                cbfeldKstPraefix.SetControl(mPraefixListen, kostenstelle.Praefix);

                lastName = kostenstelle.Bezeichnung;
                lastCode = kostenstelle.Nummer;
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen216", GlobalData.CultureInfo);
            }

            // This value is provisional: Load replaces it before the form is shown.
            btnAktion.Enabled = feldKstName.IstKorrekt;

            //Hier werden die Farben der Datenfelder gesetzt!
            GlobalData.Feldformat.Format(this);

            //Hier wird die Sprache des Formulars geändert!
            clsSprache.changeLanguage(this);
        }

        private void KostenstelleVerwalten_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor and overrides its enabling: a new cost centre's button
            // stays disabled until a field raises HasChanged, an existing one's opens its rights
            // dialog while nothing is changed.
            btnAktion.Enabled = myStatus.Equals(Status.Aktualisieren);
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (myStatus.Equals(Status.Neu))
            {
                // Short-circuit: if the name fails, the number is not checked, so at most one
                // error message appears.
                if (checkName() && checkCode())
                {

                    String sBezeichnung = feldKstName.Wert.ToString();

                    // An empty number is stored as null, and an unselected prefix falls back to
                    // KST.
                    String sNummer = null;
                    if(feldKstCode.Wert != null)
                        sNummer = feldKstCode.Wert.ToString();

                    String sPraefix = "KST";
                    if (cbfeldKstPraefix.Wert != null)
                        sPraefix = cbfeldKstPraefix.Wert.ToString();

                    // The returned record carries the new ID. The rights entry, the global list
                    // and the rights dialog all key on that ID.
                    Kostenstelle k_ST = kostenstellenDB.insertKostenstelle(sBezeichnung, sNummer, Convert.ToBoolean(feldKstStatus.Wert), sPraefix);

                    // Rechte zuweisen ======================= RIGHTS
                    GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Kostenstelle", k_ST.ID.ToString());

                    // Kostenstelle ist in die globale Liste hinzusetzen
                    GlobalData.Kostenstellen.Add(k_ST.ID, k_ST);

                    // Oeffnen des Rechtevergabefenster
                    DlgRechteVergabe dlg = new DlgRechteVergabe(k_ST.ID.ToString(), "ZenraVo.BLL.Kostenstelle", GlobalData.UserRights, GlobalData.DB.DAL);
                    dlg.ShowDialog();
                    
                    // The form closes only after the rights dialog is dismissed. If a check fails,
                    // the form stays open for correction.
                    Close();
                }
            }
            else
            {
                // When no field has changed, clicking opens the rights dialog instead of saving.
                if (feldKstStatus.WurdeGeaendert || feldKstCode.WurdeGeaendert 
                    || feldKstName.WurdeGeaendert || this.cbfeldKstPraefix.WurdeGeaendert)
                {
                    if (checkName() && checkCode())
                    {
                        String sBezeichnung = feldKstName.Wert.ToString();

                        String sNummer = null;
                        if (feldKstCode.Wert != null)
                            sNummer = feldKstCode.Wert.ToString();

                        String sPraefix = "KST";
                        if (cbfeldKstPraefix.Wert != null)
                            sPraefix = cbfeldKstPraefix.Wert.ToString();

                        // All four values are written even when only one field changed, each call
                        // receiving the loaded Kostenstelle.
                        kostenstellenDB.assignBezeichnung(kostenstelle, sBezeichnung);
                        kostenstellenDB.assignNummer(kostenstelle, sNummer);
                        kostenstellenDB.assignPraefix(kostenstelle, sPraefix);
                        kostenstellenDB.updateStatus(kostenstelle, Convert.ToBoolean(feldKstStatus.Wert));

                        Close();
                    }
                }
                else
                {
                    // Oeffnen des Rechtevergabefenster
                    DlgRechteVergabe dlg = new DlgRechteVergabe(kostenstelle.ID.ToString(), "ZenraVo.BLL.Kostenstelle", GlobalData.UserRights, GlobalData.DB.DAL);
                    dlg.ShowDialog();

                    Close();
                }
            }
        }

        /// <summary>
        /// The number is optional: a valid empty field passes. A number is a duplicate only if it
        /// exists and differs from lastCode in an exact, case-sensitive comparison. Example:
        /// editing a record with number 100 and keeping 100 passes.
        /// </summary>
        private bool checkCode()
        {
            if (feldKstCode.IstKorrekt)
            {
                if (feldKstCode.Wert != null)
                {
                    if (GlobalData.DB.exitsKostenstelleByNummer(feldKstCode.Wert.ToString()) 
                        && !feldKstCode.Wert.ToString().Equals(lastCode))
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen422", GlobalData.CultureInfo),
                            GlobalData.ResourceManager.GetString("Autogen44", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The name is required and must contain non-whitespace. The lookup and the lastName
        /// comparison both use upper case, so renaming Lager to LAGER matches lastName and passes.
        /// A new cost centre, whose lastName is empty, is rejected whenever the lookup finds the
        /// name.
        /// </summary>
        private bool checkName()
        {
            if (feldKstName.IstKorrekt && feldKstName.Wert.ToString().Trim().Length > 0)
            {
                if (GlobalData.DB.existsKostenstelle(feldKstName.Wert.ToString().ToUpper()) 
                    && !feldKstName.Wert.ToString().ToUpper().Equals(lastName.ToUpper()))
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen423", GlobalData.CultureInfo),
                            GlobalData.ResourceManager.GetString("Autogen44", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
                return false;
        }
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closes without writing anything.
            Close();
        }

        /// <summary>
        /// Shared by all four fields: the button needs a valid name and, for a new cost centre, at
        /// least one changed field.
        /// </summary>
        private void feldKstName_HasChanged(object sender, EventArgs e)
        {
            // In edit mode only the name's validity matters, so the button stays usable for
            // opening the rights dialog.
            btnAktion.Enabled = feldKstName.IstKorrekt && (myStatus.Equals(Status.Aktualisieren) ||
                feldKstName.WurdeGeaendert || feldKstStatus.WurdeGeaendert || feldKstCode.WurdeGeaendert ||
                this.cbfeldKstPraefix.WurdeGeaendert);
        }
    }
}
