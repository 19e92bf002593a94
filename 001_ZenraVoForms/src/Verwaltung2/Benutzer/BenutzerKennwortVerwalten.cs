/*
 * Lets a user change their own password in a small dialog. The constructor stores the user ID and
 * data access object and applies the current language. Load reads the user record and prepares the
 * three masked input fields. Every HasChanged event from any field re-runs one check that enables
 * the action button only when every field reports IstKorrekt and both new entries match. The click
 * handler compares the MD5 hash of the old entry with the stored "Password" column, then writes
 * the MD5 hash of the new entry and closes with OK. A wrong old password clears all three fields
 * instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Web.Security;

namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
    public class BenutzerKennwortVerwalten : Form
    {
        //Steuerelemente-------------------------------------
        private Button btnAbbrechen;
        /// <summary>
        /// Enabled only by something_HasChanged after a full successful check; btnAktion_Click
        /// disables it again after a wrong old password.
        /// </summary>
        private Button btnAktion;
        private ZenraVo.CTR.HuDatenfeldDyn feld_AltesPasswort;
        private ZenraVo.CTR.HuDatenfeldDyn feld_NeuesPasswort;
        private ZenraVo.CTR.HuDatenfeldDyn feld_NeuesPasswortWiederholen;

        //Variablen------------------------------------------
        private int mCurrentUserID = 0;
        private string mAltePasswort = "";
        private string mNeuePasswort = "";
        /// <summary>
        /// Becomes true once something_HasChanged sees valid fields and equal new entries;
        /// btnAktion_Click requires it before any write.
        /// </summary>
        private bool mCheckNewPassword = false;
        private ZenraVo.BLL.Benutzer mCurrentUser = null;
        private DataAccessSQLClient mDAL = null;
        private IContainer components = null;

        //Konstruktor
        public BenutzerKennwortVerwalten(int pCurrentUserID, DataAccessSQLClient pDAL)
        {
            InitializeComponent();
            this.mDAL = pDAL;
            mCurrentUserID = pCurrentUserID;
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        //Events--------------------------------------------------

        //LOAD
        private void BenutzerKennwortVerwalten_Load(object sender, System.EventArgs e)
        {
            // Loads the user record first, so mCurrentUser is set before the fields become
            // editable.
            setBenutzer(mCurrentUserID);
            feld_AltesPasswort.bindControl(null);
            feld_NeuesPasswort.bindControl(null);
            feld_NeuesPasswortWiederholen.bindControl(null);
        }

        
        //METHODEN------------------------------------------------------

        //Setzt den Benutzer
        private void setBenutzer(int pID)
        {
            BenutzerDB db = new BenutzerDB(GlobalData.DB.DAL);
            mCurrentUser = db.GetBenutzer(mCurrentUserID);
        }

        //Vergleicht, ob das Eingegebene Passwort richtig ist
        private bool isOldPasswordCorrect()
        {
            string password = null;
            if (feld_AltesPasswort.Wert != null)
            {
                // FormsAuthentication returns the MD5 digest as uppercase hex, and Equals below is
                // case-sensitive, so the stored value must have exactly this form to match.
                password = FormsAuthentication.HashPasswordForStoringInConfigFile(feld_AltesPasswort.Wert.ToString(), "md5");
                System.Data.DataRow user = GlobalData.DB.getBenutzerByID(mCurrentUserID);
                if (user != null)
                {
                    string compPass = (string)user["Password"];
                    if (compPass.Equals(password)) return true;
                    else return false;
                }
            }
            // An empty old-password field and an unknown user ID both end here, so both show the
            // same error message.
            return false;
        }

        //Prüft die 2 Eingegebenen Passwörter
        private bool isCompareNewPasswords()
        {
            if (feld_NeuesPasswort != null && feld_NeuesPasswortWiederholen != null)
            {
                // Ordinal, case-sensitive string comparison: "Abc1" against "abc1" gives false and
                // keeps the action button disabled.
                if (feld_NeuesPasswort.Wert != null && feld_NeuesPasswortWiederholen.Wert != null)
                    return feld_NeuesPasswort.Wert.ToString().Equals(feld_NeuesPasswortWiederholen.Wert.ToString());
                else return false;
            }
            return false;
        }

        //EVENTS -----------------------------------------------------------

        //Wird aufgerufen wenn sich ein Feld verändert
        private void something_HasChanged(object sender, System.EventArgs e)
        {
            bool allIstKorrekt = true;
            foreach (Control con in this.Controls)
            {
                // Matches the exact type only, so the buttons and any other control kinds are
                // skipped.
                if (con.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn feld = (ZenraVo.CTR.HuDatenfeldDyn)con;
                    if (!feld.IstKorrekt)
                    {
                        allIstKorrekt = false;
                        break;
                    }
                }
            }
            // A field can report IstKorrekt on its own while the two new entries still differ, so
            // both checks are needed.
            if (allIstKorrekt && isCompareNewPasswords())
            {
                mCheckNewPassword = true;
                btnAktion.Enabled = true;
            }
            else btnAktion.Enabled = false;
        }

        
        //aufgerufen wird wenn der Abbrechen-Button gedrückt wurde
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //Listener für die Events von der die Klasse
        public event BenutzerKennwortVerwaltenClosedEventHandler BenutzerKennwortVerwaltenClosed;
        public delegate void BenutzerKennwortVerwaltenClosedEventHandler(object sender, EventArgs e);

        //aufgerufen wird wenn der Aktion-Button gedrückt wurde
        private void btnAktion_Click(object sender, EventArgs e)
        {
            //Prüft das alte Passwort
            if (!isOldPasswordCorrect())
            {
                // Shows the error title and text in the current culture, looked up from the
                // resource manager.
                MessageBox.Show(
                    GlobalData.ResourceManager.GetString("Autogen348", GlobalData.CultureInfo),
                    GlobalData.ResourceManager.GetString("Autogen186", GlobalData.CultureInfo),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clears all three entries, so the user has to type the old password and both new
                // entries again before the button can be enabled.
                feld_AltesPasswort.Wert = null;
                feld_NeuesPasswort.Wert = null;
                feld_NeuesPasswortWiederholen.Wert = null;
                btnAktion.Enabled = false;
                feld_AltesPasswort.Focus();
            }
            //aktualisiert das Passwort
            else if (mCheckNewPassword && feld_NeuesPasswort.Wert != null)
            {
                // Uses the same MD5 hashing as isOldPasswordCorrect, so the next password change
                // compares values of the same form.
                string newPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(feld_NeuesPasswort.Wert.ToString(), "md5");
                GlobalData.DB.updateBenutzer_Password(mCurrentUserID, newPassword);
                // OK tells the caller that a new password was written; btnAbbrechen_Click sets
                // Cancel instead.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets each input field to be masked, mandatory, VARCHAR and at most 149 characters, and
        /// routes all three HasChanged events to the single handler something_HasChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BenutzerKennwortVerwalten));
            this.btnAbbrechen = new Button();
            this.btnAktion = new Button();
            this.feld_AltesPasswort = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_NeuesPasswort = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_NeuesPasswortWiederholen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            // 
            // btnAktion
            // 
            resources.ApplyResources(this.btnAktion, "btnAktion");
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new EventHandler(this.btnAktion_Click);
            // 
            // feld_AltesPasswort
            // 
            this.feld_AltesPasswort.Anzahl_Zeilen = 1;
            this.feld_AltesPasswort.AuswahlBoxSize = new Size(0, 0);
            this.feld_AltesPasswort.AuswahlBoxSQL = null;
            this.feld_AltesPasswort.AuswahlBoxSQLSpalteID = null;
            this.feld_AltesPasswort.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_AltesPasswort.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_AltesPasswort.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_AltesPasswort.BackColor = Color.WhiteSmoke;
            this.feld_AltesPasswort.Berechtigt = true;
            resources.ApplyResources(this.feld_AltesPasswort, "feld_AltesPasswort");
            this.feld_AltesPasswort.ColorControl = Color.WhiteSmoke;
            this.feld_AltesPasswort.ColorPflichtfeld1 = Color.White;
            this.feld_AltesPasswort.ColorPflichtfeld2 = Color.White;
            this.feld_AltesPasswort.DatenTyp = "VARCHAR";
            this.feld_AltesPasswort.Default = null;
            this.feld_AltesPasswort.Editierbar = true;
            this.feld_AltesPasswort.FeldDefinitionID = 0;
            this.feld_AltesPasswort.Maskiert = true;
            this.feld_AltesPasswort.MaximaleBreite = false;
            this.feld_AltesPasswort.MaxLength = 149;
            this.feld_AltesPasswort.Name = "feld_AltesPasswort";
            this.feld_AltesPasswort.Pflichtfeld = true;
            this.feld_AltesPasswort.Regel = null;
            this.feld_AltesPasswort.RegelToolTip = null;
            this.feld_AltesPasswort.Sichtbar = true;
            this.feld_AltesPasswort.Spaltenname = "";
            this.feld_AltesPasswort.Wert = null;
            this.feld_AltesPasswort.WertID = null;
            this.feld_AltesPasswort.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feld_NeuesPasswort
            // 
            this.feld_NeuesPasswort.Anzahl_Zeilen = 1;
            this.feld_NeuesPasswort.AuswahlBoxSize = new Size(0, 0);
            this.feld_NeuesPasswort.AuswahlBoxSQL = null;
            this.feld_NeuesPasswort.AuswahlBoxSQLSpalteID = null;
            this.feld_NeuesPasswort.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_NeuesPasswort.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_NeuesPasswort.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_NeuesPasswort.BackColor = Color.WhiteSmoke;
            this.feld_NeuesPasswort.Berechtigt = true;
            resources.ApplyResources(this.feld_NeuesPasswort, "feld_NeuesPasswort");
            this.feld_NeuesPasswort.ColorControl = Color.WhiteSmoke;
            this.feld_NeuesPasswort.ColorPflichtfeld1 = Color.White;
            this.feld_NeuesPasswort.ColorPflichtfeld2 = Color.White;
            this.feld_NeuesPasswort.DatenTyp = "VARCHAR";
            this.feld_NeuesPasswort.Default = null;
            this.feld_NeuesPasswort.Editierbar = true;
            this.feld_NeuesPasswort.FeldDefinitionID = 0;
            this.feld_NeuesPasswort.Maskiert = true;
            this.feld_NeuesPasswort.MaximaleBreite = false;
            this.feld_NeuesPasswort.MaxLength = 149;
            this.feld_NeuesPasswort.Name = "feld_NeuesPasswort";
            this.feld_NeuesPasswort.Pflichtfeld = true;
            this.feld_NeuesPasswort.Regel = null;
            this.feld_NeuesPasswort.RegelToolTip = null;
            this.feld_NeuesPasswort.Sichtbar = true;
            this.feld_NeuesPasswort.Spaltenname = "";
            this.feld_NeuesPasswort.Wert = null;
            this.feld_NeuesPasswort.WertID = null;
            this.feld_NeuesPasswort.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feld_NeuesPasswortWiederholen
            // 
            this.feld_NeuesPasswortWiederholen.Anzahl_Zeilen = 1;
            this.feld_NeuesPasswortWiederholen.AuswahlBoxSize = new Size(0, 0);
            this.feld_NeuesPasswortWiederholen.AuswahlBoxSQL = null;
            this.feld_NeuesPasswortWiederholen.AuswahlBoxSQLSpalteID = null;
            this.feld_NeuesPasswortWiederholen.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_NeuesPasswortWiederholen.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_NeuesPasswortWiederholen.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_NeuesPasswortWiederholen.BackColor = Color.WhiteSmoke;
            this.feld_NeuesPasswortWiederholen.Berechtigt = true;
            resources.ApplyResources(this.feld_NeuesPasswortWiederholen, "feld_NeuesPasswortWiederholen");
            this.feld_NeuesPasswortWiederholen.ColorControl = Color.WhiteSmoke;
            this.feld_NeuesPasswortWiederholen.ColorPflichtfeld1 = Color.White;
            this.feld_NeuesPasswortWiederholen.ColorPflichtfeld2 = Color.White;
            this.feld_NeuesPasswortWiederholen.DatenTyp = "VARCHAR";
            this.feld_NeuesPasswortWiederholen.Default = null;
            this.feld_NeuesPasswortWiederholen.Editierbar = true;
            this.feld_NeuesPasswortWiederholen.FeldDefinitionID = 0;
            this.feld_NeuesPasswortWiederholen.Maskiert = true;
            this.feld_NeuesPasswortWiederholen.MaximaleBreite = false;
            this.feld_NeuesPasswortWiederholen.MaxLength = 149;
            this.feld_NeuesPasswortWiederholen.Name = "feld_NeuesPasswortWiederholen";
            this.feld_NeuesPasswortWiederholen.Pflichtfeld = true;
            this.feld_NeuesPasswortWiederholen.Regel = null;
            this.feld_NeuesPasswortWiederholen.RegelToolTip = null;
            this.feld_NeuesPasswortWiederholen.Sichtbar = true;
            this.feld_NeuesPasswortWiederholen.Spaltenname = "";
            this.feld_NeuesPasswortWiederholen.Wert = null;
            this.feld_NeuesPasswortWiederholen.WertID = null;
            this.feld_NeuesPasswortWiederholen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // BenutzerKennwortVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.feld_NeuesPasswortWiederholen);
            this.Controls.Add(this.feld_NeuesPasswort);
            this.Controls.Add(this.feld_AltesPasswort);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnAktion);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BenutzerKennwortVerwalten";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.BenutzerKennwortVerwalten_Load);
            this.ResumeLayout(false);
        }
    }
}
