/*
 * A Windows Forms login dialog that checks the stored license, then tries an automatic login for
 * the current Windows account, and otherwise checks a typed password, a scanned barcode or domain
 * credentials against user rows from GlobalData.DB. Login_Load reads the license from
 * TBL_ANWENDUNG. DoOrEnableLogin may then call btnAnmelden_Click directly with the stored hash. A
 * successful login fills GlobalData.CurrentUser, calls SetUserRights and sets DialogResult to OK.
 * While checks run, the splash in GlobalData.splash is kept on top and is hidden before any
 * message box or before this form becomes visible, and status texts are queued on its AsmLoads.
 * The autologin field decides whether the password box holds a plain password to be hashed or a
 * stored hash to be compared as it is.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.DAL;
using System.Data;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using ZenraVo.BLL;
using System.Threading;
using GarbeRa;
using System.DirectoryServices.AccountManagement;
using System.Web.Security;

namespace ZenraVo.Forms.Login
{
    /// <summary>
    /// Anmeldeformular für ZenraVo
    /// </summary>
    public partial class Anmeldung : Form
    {
        #region "Felder"
        /// <summary>
        /// Anmeldung für den Benutzer
        /// </summary>
        private bool autologin;
        
        
        #endregion

        #region Enumerator

        /// <summary>
        /// Anzeigemodus des Anmeldefensters
        /// </summary>
        public enum LoginMode
        {
            /// <summary>
            /// Standard (Startup)
            /// </summary>
            Default,
            /// <summary>
            /// Abmeldung
            /// </summary>
            Abmeldung,
            /// <summary>
            /// Benutzerwechsel
            /// </summary>
            Benutzerwechsel
        }
        #endregion

        #region Felder

        /// <summary>
        /// Anmeldemodus (Start, Abmelden, Benutzerwechsel)
        /// </summary>
        private LoginMode mode = LoginMode.Default;

        /// <summary>
        /// Barcode-Anmeldung aktiv
        /// </summary>
        private bool isBarcode = false;

        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor des Anmeldeformulars
        /// </summary>
        /// <param name="pMode">Anzeigemodus der Form</param>
        public Anmeldung(LoginMode pMode)
        {
            // autologin starts false, so typed passwords are hashed until DoOrEnableLogin finds a
            // row with Autologin set.
            autologin = false;
            mode = pMode;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();

            // The form starts fully transparent. Only Benutzerwechsel makes it visible here. For
            // the other modes, Login_Load and DoOrEnableLogin decide when the form appears, after
            // the license and autologin checks.
            Opacity = 0;

            //Transparenz des Anmeldefensters
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            pnlBack.BackgroundImage = GlobalData.LoginBackground;

            // A connection string that contains AttachDbFilename is shown as the demo database.
            // Any other connection is shown by server and database name.
            if (GlobalData.DatabaseServer.Contains("AttachDbFilename"))
            {
                lblDatenbank.Text = "Verbindung wird hergestellt mit:\n" +
                    "Server: Demodatenbank";
            }
            else
            {
                lblDatenbank.Text = "Verbindung wird hergestellt mit:\n" +
                    "Server: " + GlobalData.ServerName + " - Datenbank: " + GlobalData.ServerDBName;
            }

            // The splash is raised to the top at construction, and every mode below hides it again
            // before the constructor returns.
            ShowSplashForm();

            switch (mode)
            {
                    //Start
                case LoginMode.Default:
                    this.Text = "Bitte melden Sie sich an:";
                    HideSplashForm();
                    break;
                //Abmeldung
                case LoginMode.Abmeldung:
                    this.Text = "Bitte melden Sie sich an:";
                    HideSplashForm();
                    break;
                //Benutzerwechsel
                case LoginMode.Benutzerwechsel:
                    // This title needs GlobalData.CurrentUser to be set, which holds in this mode
                    // because someone is already logged in.
                    this.Text = "Benutzerwechsel (" + GlobalData.CurrentUser.ToString() + ")";
                    HideSplashForm();
                    Opacity = 100;
                    break;
            }

            
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Setzt die Form auf den Abmeldemodus
        /// </summary>
        public void SetAbmeldung()
        {
            // Lets an existing instance be reused for logout. Clearing autologin makes the
            // password box be hashed again. Leaving Default mode makes DoOrEnableLogin skip the
            // Windows account lookup.
            autologin = false;
            mode = LoginMode.Abmeldung;
            this.Text = "Bitte melden Sie sich an:";
        }

        /// <summary>
        /// Versteckt den SplashForm, damit die Anmeldung angezeigt werden kann
        /// </summary>
        private delegate void HideSplashFormDelegate();
        /// <summary>
        /// Runs on the splash's own thread. Called from another thread, it re-invokes itself there,
        /// and the nested call takes the first branch.
        /// </summary>
        private void HideSplashForm()
        {
            // Once the splash is hidden its thread ends and its handle is gone; .NET then answers
            // InvokeRequired with false, Mono (by thread alone) with true, so the handle is asked too.
            if (GlobalData.splash == null || !GlobalData.splash.IsHandleCreated || !GlobalData.splash.InvokeRequired)
            {
                if (GlobalData.splash != null)
                {
                    // TopMost is dropped first so that this form can come in front. Failures of
                    // BringToFront or Refresh are swallowed so that Hide still runs.
                    GlobalData.splash.TopMost = false;
                    try
                    {
                        this.BringToFront();
                        this.Refresh();
                    }
                    catch (Exception)
                    {
                    }
                    
                    GlobalData.splash.Hide();
                }
            }
            else
            {
                //Hide Splash Screen wenn die Anwendung mit Doppelklick geöffnet wird
                GlobalData.splash.Invoke(new HideSplashFormDelegate(HideSplashForm));
            }
        }

        /// <summary>
        /// Zeigt das SplashForm an
        /// </summary>
        private delegate void ShowSplashFormDelegate();
        /// <summary>
        /// The counterpart of HideSplashForm. It puts the splash back on top and repaints it at
        /// once, because the caller then blocks the UI thread with database calls.
        /// </summary>
        private void ShowSplashForm()
        {
            // Once the splash is hidden its thread ends and its handle is gone; .NET then answers
            // InvokeRequired with false, Mono (by thread alone) with true, so the handle is asked too.
            if (GlobalData.splash == null || !GlobalData.splash.IsHandleCreated || !GlobalData.splash.InvokeRequired)
            {
                if (GlobalData.splash != null)
                {
                    GlobalData.splash.TopMost = true;
                    GlobalData.splash.BringToFront();
                    GlobalData.splash.Refresh();
                }
            }
            else
            {
                // Invoke is synchronous, so the splash is on top before the caller goes on.
                GlobalData.splash.Invoke(new ShowSplashFormDelegate(ShowSplashForm));
            }
        }

        /// <summary>
        /// Prüft die Anmeldedaten an der Domäne. In einer eigenen Methode, damit btnAnmelden_Click
        /// auch ohne System.DirectoryServices.AccountManagement (Mono) übersetzt wird; deren Fehler
        /// beim Laden fängt der Aufrufer.
        /// </summary>
        private bool ValidateDomainCredentials(int userID, string domain, string ad_user, string password)
        {
            // The result comes only from PrincipalContext.ValidateCredentials against the named
            // domain.
            bool result;
            using (PrincipalContext context = new PrincipalContext(ContextType.Domain, domain))
            {
                result = context.ValidateCredentials(ad_user, password);

                // A fresh hash of the entered password is made, checked with Verify and stored for
                // the user through updateBenutzer_LDAPHash.
                string newHash = SecurePasswordHasher.Hash(password);
                bool res = SecurePasswordHasher.Verify(password, newHash);
                if (res)
                {
                    GlobalData.DB.updateBenutzer_LDAPHash(userID, newHash);
                }
            }
            // Exceptions from PrincipalContext, such as an unreachable domain or an assembly that
            // fails to load, are not caught here. They reach the catch in btnAnmelden_Click.
            return result;
        }

        #endregion

        #region Steuerelement-Events

        /// <summary>
        /// Benutzeranmeldung / Validierung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnmelden_Click(object sender, EventArgs e)
        {
            // DoEvents lets the splash repaint before the blocking license and database steps
            // below.
            if (GlobalData.splash != null)
            {
                ShowSplashForm();
                Application.DoEvents();
            }
            
            //Prüfen ob die Lizenz zum Zeitpunkt des Anmeldevorgangs noch gültig ist
            if (GlobalData.License == null)
            {
                if (GlobalData.splash != null)
                {
                    HideSplashForm();
                }
                
                // With no license, login stays disabled and the load-license button appears. Only
                // a successful btnLoadLicense_Click enables btnAnmelden again.
                btnLoadLicense.Visible = true;
                btnAnmelden.Enabled = false;
                MessageBox.Show("Fehlerhafte Lizenz!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                //Lizenznehmer in BLL
                BLL.Global.Lizenznehmer = GlobalData.License.CustomerName;
            }

            //auf Barcode prüfen
            string user = "";
            string password = "";
            string hashPassword = null;
            // doStandardLogin stays true unless a barcode matches. An unknown barcode falls
            // through to the password path, using the barcode text as the user name and an empty
            // password.
            bool doStandardLogin = true;

            if (GlobalData.AllowBarcodeLogin)
            {
                // Barcode mode is recognised from the layout that pbStatus_Click sets: hidden
                // password label and box, and the label text "Barcode:".
                if (!lblPasswort.Visible && !txtPasswort.Visible && lblBenutzername.Text.Equals("Barcode:"))
                {
                    //Barcodelogin
                    string barcode = txtBenutzername.Text;
                    if (GlobalData.splash != null)
                    {
                        GlobalData.splash.AsmLoads.Enqueue("Anmeldung prüfen...");
                    }
                    
                    // The first row returned for the barcode becomes the user, with no password
                    // entry.
                    DataTable tblUsers = GlobalData.DB.getBenutzerByBarcode(barcode);
                    if (tblUsers.Rows.Count > 0)
                    {
                        if (GlobalData.splash != null)
                        {
                            ShowSplashForm();
                        }
                        
                        DataRow userRow = tblUsers.Rows[0];
                        string passWord = (string)userRow["Password"];
                        int userID = Convert.ToInt32(userRow["ID"].ToString());
                        string vorname = Convert.ToString(userRow["Vorname"]);
                        string nachname = Convert.ToString(userRow["Nachname"]);
                        string loginAccount = Convert.ToString(userRow["LoginAccount"]);
                        string ntAccount = Convert.ToString(userRow["NTAccount"]);
                        // This local holds the row's Autologin flag for the Benutzer object. The
                        // form's autologin field is not changed by it.
                        bool autologin = Convert.ToBoolean(userRow["Autologin"]);
                        int personalID = 0;
                        // A PersonalID that is null or not a number leaves personalID at 0.
                        Int32.TryParse(userRow["PersonalID"].ToString(), out personalID);
                        string startmodul = null;
                        if (userRow["Startmodul"] != DBNull.Value)
                            startmodul = (string)userRow["Startmodul"];

                        //Vorhandene Plugins löschen (werden pro Benutzer ausgelesen)
                        GlobalData.Plugins.AvailablePlugins.Clear();

                        // The plugin list is emptied before the new user is set, and SetUserRights
                        // runs after CurrentUser has been replaced.
                        GlobalData.CurrentUser = new Benutzer(userID, vorname, nachname,
                            loginAccount, ntAccount, autologin, startmodul, personalID);

                        GlobalData.SetUserRights();

                        doStandardLogin = false;
                        // Setting DialogResult on a modal form closes it and returns OK to whoever
                        // showed it.
                        DialogResult = DialogResult.OK;
                    }
                }
            }

            if (doStandardLogin)
            {
                user = txtBenutzername.Text;
                password = txtPasswort.Text;

                // After an autologin, txtPasswort holds the Password column itself, so it is
                // compared unchanged. Typed text is turned into the upper-case hex MD5 that the
                // column stores; for example "abc" becomes "900150983CD24FB0D6963F7D28E17F72".
                if (!this.autologin)
                {
                    // hash the entered text string
                    hashPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(password, "md5");
                }
                else
                {
                    hashPassword = password;
                }
                if (GlobalData.splash != null)
                {
                    GlobalData.splash.AsmLoads.Enqueue("Anmeldung prüfen...");
                }
                

                // Only the first row returned for the user name is used.
                DataTable tbl = GlobalData.DB.getBenutzer(user);
                if (tbl.Rows.Count > 0)
                {
                    if(GlobalData.splash != null)
                    {
                        ShowSplashForm();
                    }
                    
                    DataRow dr = tbl.Rows[0];
                    bool bLDAP = false;
                    int userID = Convert.ToInt32(dr["ID"].ToString());
                    // Ldap is parsed from text. DBNull gives "", and non-boolean text also leaves
                    // bLDAP false, so such users take the hash comparison.
                    bool.TryParse(dr["Ldap"].ToString(), out bLDAP);
                    // Only typed passwords go to the domain. An autologin for an Ldap user uses
                    // the hash comparison with the stored hash instead.
                    if (bLDAP && !this.autologin)
                    {
                        string ntAccount = Convert.ToString(dr["NTAccount"]);
                        if(!ntAccount.Contains("\\"))
                        {
                            MessageBox.Show("Fehlerhafter NT Account - keine Domänenangabe", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPasswort.Text = "";
                            return;
                        }
                        bool result = false;
                        try
                        {
                            // Split cuts at every backslash, and only the first two parts are
                            // used.
                            string[] arrNTAccount = ntAccount.Split('\\');
                            string domain = arrNTAccount[0];
                            string ad_user = arrNTAccount[1];
                            result = ValidateDomainCredentials(userID, domain, ad_user, password);
                        }
                        catch (Exception ex)
                        {
                            // Any failure, including one while loading the directory assembly,
                            // shows its message and clears the password.
                            MessageBox.Show("Fehlerhafte Anmeldeinformationen - " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPasswort.Text = "";
                            return;
                        }
                        if (!result)
                        {
                            MessageBox.Show("Fehlerhafte Anmeldeinformationen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPasswort.Text = "";
                            return;
                        }
                        else
                        {
                            //Lizenzprüfung auf die Anzahl gleichzeitiger Benutzer
                            if (GlobalData.openConnectionForLicenceCheck())
                            {
                                // The user object is built only when the concurrent-user license
                                // check passes. If it fails, this branch shows nothing and the
                                // dialog stays open.
                                int id = Convert.ToInt32(dr["ID"].ToString());
                                string vorname = Convert.ToString(dr["Vorname"]);
                                string nachname = Convert.ToString(dr["Nachname"]);
                                string loginAccount = Convert.ToString(dr["LoginAccount"]);
                                bool autologin = Convert.ToBoolean(dr["Autologin"]);
                                string startmodul = null;
                                if (dr["Startmodul"] != DBNull.Value)
                                    startmodul = (string)dr["Startmodul"];
                                int personalID = 0;
                                Int32.TryParse(dr["PersonalID"].ToString(), out personalID);

                                //Vorhandene Plugins löschen (werden pro Benutzer ausgelesen)
                                GlobalData.Plugins.AvailablePlugins.Clear();

                                GlobalData.CurrentUser = new Benutzer(id, vorname, nachname,
                                    loginAccount, ntAccount, autologin, startmodul, personalID);

                                GlobalData.SetUserRights();

                                DialogResult = DialogResult.OK;
                            }
                        }
                    }
                    else
                    {
                        //vorhandenen Passwort Hash auslesen
                        string passWord = (string)dr["Password"];
                        // An ordinal, case-sensitive comparison, so the stored hash must have the
                        // same upper-case hex form that the MD5 step produces.
                        if (passWord.Equals(hashPassword))
                        {
                            //Lizenzprüfung auf die Anzahl gleichzeitiger Benutzer
                            if (GlobalData.openConnectionForLicenceCheck())
                            {
                                int id = Convert.ToInt32(dr["ID"].ToString());
                                string vorname = Convert.ToString(dr["Vorname"]);
                                string nachname = Convert.ToString(dr["Nachname"]);
                                string loginAccount = Convert.ToString(dr["LoginAccount"]);
                                string ntAccount = Convert.ToString(dr["NTAccount"]);
                                bool autologin = Convert.ToBoolean(dr["Autologin"]);
                                string startmodul = null;
                                if (dr["Startmodul"] != DBNull.Value)
                                    startmodul = (string)dr["Startmodul"];
                                int personalID = 0;
                                Int32.TryParse(dr["PersonalID"].ToString(), out personalID);
                                

                                //Vorhandene Plugins löschen (werden pro Benutzer ausgelesen)
                                GlobalData.Plugins.AvailablePlugins.Clear();

                                GlobalData.CurrentUser = new Benutzer(id, vorname, nachname,
                                    loginAccount, ntAccount, autologin, startmodul, personalID);

                                GlobalData.SetUserRights();

                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                //Lizenzanzahl wurde überschritten
                                txtPasswort.Text = "";
                            }
                        }
                        else
                        {
                            // The splash was set TopMost, so it is hidden first to keep it from
                            // covering the message box.
                            if(GlobalData.splash != null)
                            {
                                HideSplashForm();
                            }
                            MessageBox.Show("Fehlerhafte Anmeldeinformationen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPasswort.Text = "";
                        }
                    }
                }
                else
                {
                    // An unknown user gets the same message as a wrong password.
                    if (GlobalData.splash != null)
                    {
                        HideSplashForm();
                    }
                    MessageBox.Show("Fehlerhafte Anmeldeinformationen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPasswort.Text = "";
                }
            }
        }

        /// <summary>
        /// Abbrechen-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // DialogResult is set before closing so that the caller of the modal dialog sees
            // Cancel.
            DialogResult = DialogResult.Cancel;
            // In a user switch, the form only closes if the license connection check passes.
            // Otherwise, and in every other mode, the process is killed without a normal shutdown.
            // Errors from Kill are ignored.
            if (mode == LoginMode.Benutzerwechsel)
            {
                if (GlobalData.openConnectionForLicenceCheck())
                {
                    Close();
                }
                else
                {
                    try
                    {
                        Process.GetCurrentProcess().Kill();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                //Anwendung wird geschlossen
                try
                {
                    Process.GetCurrentProcess().Kill();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Load-Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Login_Load(object sender, EventArgs e)
        {
            // The form is hidden again for load, whatever the constructor set.
            Opacity = 0;

            // This replaces the title that the constructor set for each mode.
            this.Text = GlobalData.ApplicationName + " (" + GlobalData.ServerName + ":" + GlobalData.ServerDBName + ")";
            //Buttons zurücksetzen
            btnLoadLicense.Visible = false;
            btnAnmelden.Enabled = false;
            btnAbbrechen.Enabled = false;

            // The flag is set and then flipped by pbStatus_Click. With barcode allowed, true leads
            // to the barcode layout and leaves isBarcode false. With it not allowed, false leads
            // to the normal layout and leaves it true.
            isBarcode = GlobalData.AllowBarcodeLogin;
            this.pbStatus_Click(this, EventArgs.Empty);

            // Without barcode login the toggle icon is hidden, so the barcode layout cannot be
            // reached.
            pbStatus.Visible = GlobalData.AllowBarcodeLogin;

            bool success = false;

            //Lizenz prüfen
            if (GlobalData.splash != null)
            {
                GlobalData.splash.AsmLoads.Enqueue("Lizenz wird geprüft...");
            }

            
            // The database is chosen before the first query of this form.
            GlobalData.DB = GlobalData.DBServer;

            string loadStr = "";
            try
            {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();

                // The stored license text is read from the Lizenz row and passed to
                // License.checkLicense. The outcome is then read from GlobalData.License, not from
                // the return value.
                string strSql = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = 'Lizenz'";
                loadStr = GlobalData.DB.DAL.getScalar(strSql, parameter);
                License.checkLicense(loadStr);
                
            }
            catch (Exception ex)
            {
                // Failures such as a missing row or an unreachable database go to GarbeRaHandler,
                // with the sender attached. Loading then continues into the license check below.
                GarbeRaLevel level= GarbeRaLevel.Exception;
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, level, ex);
                if (sender != null)
                    garbeRa.Data.Add("sender", sender.ToString());
                GarbeRaHandler exceptionHandler = new GarbeRaHandler();
                exceptionHandler.Handle(garbeRa);
            }
            success = true;

            if (success)
            {
                if (GlobalData.License == null)
                {
                    // With no valid license, only cancel and the load-license button are usable.
                    btnLoadLicense.Visible = true;
                    btnAnmelden.Enabled = false;
                    btnAbbrechen.Enabled = true;

                    if (GlobalData.splash != null)
                    {
                        GlobalData.splash.AsmLoads.Enqueue("Keine gültige Lizenz gefunden...");
                        if (GlobalData.splash != null)
                        {
                            // The splash is hidden, the UI thread waits one second, and only then
                            // does the form become visible.
                            HideSplashForm();
                            System.Threading.Thread.Sleep(1000);
                            Opacity = 100;
                        }
                    }
                }
                else
                {
                    if (GlobalData.splash != null)
                    {
                        // The form is only made visible here when a splash exists. DoOrEnableLogin
                        // may then log in at once and close the dialog.
                        GlobalData.splash.AsmLoads.Enqueue("Gültige Lizenz gefunden...");
                        Opacity = 100;
                    }                    

                    DoOrEnableLogin();
                }
            }            

            txtBenutzername.Focus();
            
            // Runs last, after all control texts above have been set.
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Prüft die Benutzerkonto 
        /// </summary>
        private void DoOrEnableLogin()
        {
            // The controls are enabled before the autologin attempt, so a failed attempt leaves a
            // usable form.
            btnAnmelden.Enabled = true;
            btnAbbrechen.Enabled = true;
            txtBenutzername.Enabled = true;
            txtPasswort.Enabled = true;

            if (GlobalData.splash != null)
            {
                GlobalData.splash.AsmLoads.Enqueue("Anmeldung wird geprüft...");
            }
            string account = WindowsIdentity.GetCurrent().Name.ToString();

            // Only the startup mode tries an automatic login. Logout and user switch always show
            // the form.
            if (mode == LoginMode.Default)
            {
                DataTable tbl = GlobalData.DB.getBenutzerByNTAccount(account);
                if (tbl.Rows.Count > 0)
                {
                    if (GlobalData.splash != null)
                    {
                        GlobalData.splash.AsmLoads.Enqueue("Anmeldedaten gefunden...");
                    }
                    DataRow dr = tbl.Rows[0];
                    // A boolean column turns into the text "True", so this checks the Autologin
                    // flag.
                    if (dr["Autologin"].ToString().Equals("True"))
                    {
                        if (GlobalData.splash != null)
                        {
                            GlobalData.splash.AsmLoads.Enqueue("Autologin wird durchgeführt...");
                        }
                        // With autologin set, btnAnmelden_Click compares the stored Password as it
                        // is and skips the domain check.
                        autologin = true;
                        string pass = dr["Password"].ToString();
                        // The fields are filled with the login account and the stored hash, as if
                        // the user had typed them.
                        txtBenutzername.Text = dr["LoginAccount"].ToString();
                        txtPasswort.Text = pass;
                        //anmeldefenster nicht anzeigen - gleich anmelden
                        btnAnmelden_Click(this, new EventArgs());
                        // what the user types after a failed autologin is a password again, not the stored hash
                        autologin = false;
                    }
                    else
                    {
                        // A row exists but autologin is off, so the splash is hidden and the form
                        // is shown after a one-second pause.
                        if (GlobalData.splash != null)
                        {
                            GlobalData.splash.AsmLoads.Enqueue("Keine Anmeldedaten gefunden...");
                            HideSplashForm();
                            System.Threading.Thread.Sleep(1000);
                            Opacity = 100;
                        }
                    }
                }
                else
                {
                    if (GlobalData.splash != null)
                    {
                        GlobalData.splash.AsmLoads.Enqueue("Keine Anmeldedaten gefunden...");
                        HideSplashForm();
                        System.Threading.Thread.Sleep(1000);
                        Opacity = 100;
                    }
                }
            }
            // Focus goes to the user name box in every mode, whether or not an autologin ran.
            txtBenutzername.Focus();
        }

        /// <summary>
        /// Button - Lizenz einspielen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadLicense_Click(object sender, EventArgs e)
        {
            // Any single file can be chosen, and its whole text is read as the license.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.RestoreDirectory = true;

            DialogResult dr = dlg.ShowDialog();

            if (dr == DialogResult.OK)
            {
                StreamReader sr = new StreamReader(dlg.FileName);
                string loadStr = sr.ReadToEnd();
                sr.Close();

                // The text is only stored when checkLicense accepts it.
                bool success = License.checkLicense(loadStr);

                if (success)
                {
                    DataAccessParameterCollection parameter;

                    parameter = new DataAccessParameterCollection();

                    string tmpWert = "";
                    // Single quotes are doubled because the text is written into an SQL string
                    // literal below.
                    string sqlLoadStr = loadStr.Replace("'", "''");

                    string strSql = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = 'Lizenz'";
                    // A null scalar means there is no Lizenz row, so one is inserted. Otherwise
                    // the existing row is updated.
                    tmpWert = GlobalData.DB.DAL.getScalar(strSql, parameter);

                    if (tmpWert == null)
                    {
                        //Lizenz existiert nicht, muss angelegt werden
                        strSql = "INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES ('Lizenz','" + sqlLoadStr +
                                          "')";
                        GlobalData.DB.DAL.sendStatement(strSql, parameter);
                    }
                    else
                    {
                        //Lizenz überschreiben
                        strSql = "UPDATE TBL_ANWENDUNG SET Wert = '" + sqlLoadStr +
                                          "' where Schluessel = 'Lizenz'";
                        GlobalData.DB.DAL.sendStatement(strSql, parameter);
                    }

                    MessageBox.Show("Lizenz erfolgreich eingespielt!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Once a license is stored, the login button is enabled again and the load
                    // button disappears.
                    btnLoadLicense.Visible = false;
                    btnAnmelden.Enabled = true;

                    License.checkLicense(loadStr);
                }
                else
                {
                    // Hidden first so that the TopMost splash cannot cover the error box.
                    if (GlobalData.splash != null)
                    {
                        HideSplashForm();
                    }
                    
                    MessageBox.Show("Fehlerhafte Lizenz!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Benutzerwechsel - Überprüfung auf Ok, wenn Enter gedrückt wird, wenn dieser in Passwort steht
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPasswort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password box submits the login. Handled stops further default handling
            // of the key.
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnAnmelden_Click(this, new EventArgs());
                e.Handled = true;
            }
        }

        private void txtBenutzername_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (GlobalData.AllowBarcodeLogin)
            {
                // In barcode mode the password box is hidden and was cleared by pbStatus_Click, so
                // a scanned code followed by Enter submits. The box is then emptied for the next
                // scan. In the normal layout, Enter with an empty password also submits.
                if (txtBenutzername.Text.Length > 0 && txtPasswort.Text.Length == 0)
                {
                    if (e.KeyChar == (char)Keys.Enter)
                    {
                        btnAnmelden_Click(this, new EventArgs());
                        txtBenutzername.Text = "";
                    }
                }
            }
            else
            {
                // Without barcode login, Enter only moves to the password box.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    txtPasswort.Focus();
                }
            }
        }

        /// <summary>
        /// Umschalten zwischen Barcode - Login und normalen Login
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbStatus_Click(object sender, EventArgs e)
        {
            
            // Both boxes are cleared on every switch, so no text carries over between layouts.
            txtPasswort.Text = "";
            txtBenutzername.Text = "";

            // When isBarcode is true, the barcode layout is set up and the flag turns false. The
            // flag therefore names the layout that the next click switches to.
            if (isBarcode) //auf Normalen Login umschalten
            {
                toolTipAnmeldeModus.SetToolTip(pbStatus, "Umschalten auf Anmeldung mit persönlichen Zugangsdaten");
                isBarcode = false;
                lblPasswort.Visible = false;
                txtPasswort.Visible = false;
                lblBenutzername.Text = "Barcode:";
                // The scanned code is masked like a password.
                txtBenutzername.UseSystemPasswordChar = true;
                pbStatus.Image = Properties.Resources.textfield_key;
            }
            else //auf Barcodelogin umschalten
            {
                toolTipAnmeldeModus.SetToolTip(pbStatus, "Umschalten auf Anmeldung mit Benutzerbarcode");
                isBarcode = true;
                lblPasswort.Visible = true;
                txtPasswort.Visible = true;
                lblBenutzername.Text = "Benutzer:";
                txtBenutzername.UseSystemPasswordChar = false;
                pbStatus.Image = Properties.Resources.textfield_barcode;
            }
            txtBenutzername.Focus();
        }

        /// <summary>
        /// Entering the password box clears it, so a stored hash left there by a failed autologin,
        /// or earlier text, is not submitted again.
        /// </summary>
        private void txtPasswort_Enter(object sender, EventArgs e)
        {
            txtPasswort.Text = "";
        }

        private void Anmeldung_Shown(object sender, EventArgs e)
        {
            // Focus is set again once the form is actually shown, because earlier Focus calls may
            // run while it is still invisible.
            txtBenutzername.Focus();
        }

        #endregion
    }
}
