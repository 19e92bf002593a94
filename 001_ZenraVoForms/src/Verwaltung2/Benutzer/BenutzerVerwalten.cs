/*
 * Creates or edits one user record in a dialog. The constructor binds the HuDatenfeldDyn fields,
 * either empty for Status.Neu or from the passed DataRow for Status.Aktualisieren, and detaches
 * the change handlers while it does so. On Load a BackgroundWorker fetches the licensed plugin
 * list and fills the start-module combo on the UI thread; on completion it selects the stored
 * start module. Every field change runs something_HasChanged, which enables btnAktion only when
 * something changed and every field is correct. btnAktion_Click first calls checkAngaben, which
 * copies field values into the private fields, and then writes them through BenutzerDB or
 * GlobalData.DB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.CTR;
using System.Windows.Forms;
using System.Web.Security;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using System.Drawing.Printing;
using ZenraVo.Settings;
using ZenraVo.LIC;


namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
    /// <summary>
    /// Form, um einen Benutzer anzulegen und zu editieren.
    /// </summary>
    public partial class BenutzerVerwalten : Form
    {
        #region Eigenschaften

        /// <summary>
        /// Null until backgroundWorker1_DoWork assigns the license plugin list. doesPluginsContain
        /// casts each entry to Plugin, so it may only run after that assignment;
        /// createPluginMenuItems is called right after it.
        /// </summary>
        private List<object> iPList;
        /// <summary>
        /// Chosen once in the constructor. The constructor, setLayout, checkAngaben,
        /// btnAktion_Click, createPluginMenuItems and RunWorkerCompleted all branch on it.
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Create a new user. Fields start empty except Aktiv, and uniqueness checks run
            /// against all users.
            /// </summary>
            Neu,
            /// <summary>
            /// Edit the user in myRow. The row must carry ID and the other bound columns, and
            /// StartModul is also read later.
            /// </summary>
            Aktualisieren
        }
        #endregion
        /// <summary>
        /// Stays -1 for a new user and is set from myRow["ID"] when editing. The printer settings
        /// use it as their key, and the generated barcode uses it as its prefix. The update branch
        /// of btnAktion_Click declares its own local with the same name.
        /// </summary>
        private int _ID = -1;
        /// <summary>
        /// Set to true only in the Neu branch of the constructor. When true, something_HasChanged
        /// skips comparing the combo with myRow["StartModul"].
        /// </summary>
        private bool checkNewUser = false;
        /// <summary>
        /// Aktueller Maskenstatus
        /// </summary>
        private Status myStatus;
        /// <summary>
        /// myRow Kann bei einer Aktualisierung einer bestehenden Zeile sinnvoll sein.
        /// </summary>
        private DataRow myRow;

        /// <summary>
        /// This and the following strings are written by checkAngaben and read by btnAktion_Click
        /// right after it. They only hold the current field values directly after a checkAngaben
        /// call.
        /// </summary>
        private string vorname = "";
        private string nachname = "";
        private string loginAccount = "";
        private string passwort = "";
        private string email = "";
        private string ntAccount = "";
        private string telefon = "";
        
        /// <summary>
        /// Reset at the start of every checkAngaben. The method returns true only when felderok,
        /// validemail, validlogin, validnt and validBarcode are all true.
        /// </summary>
        private bool validob;
        private bool validemail;
        private bool validlogin;
        private bool validnt;
        private bool validBarcode;

        /// <summary>
        /// Derived in checkAngaben from the field's Wert text. Only the exact text "True" gives
        /// true; null or any other text gives false.
        /// </summary>
        private bool autologin;
        private bool aktiv;
        /// <summary>
        /// Stays -1 unless hdfPersonal has a non-empty WertID. If that WertID does not parse,
        /// TryParse sets it to 0.
        /// </summary>
        private int personalid = -1;
        private bool ldap;

        /// <summary>
        /// Holds the per-user printer options under the key "ZENRAVO-Drucker". loadPrintersettings
        /// and each printer link handler create a new instance.
        /// </summary>
        private Settings.UserSettings oUS = null;

        // für Combobox Startmodul
        private class ComboBoxItem
        {
            /// <summary>
            /// The combo displays this text. btnAktion_Click passes it to assignStartmodul, and
            /// RunWorkerCompleted compares it with myRow["StartModul"].
            /// </summary>
            private string _Contents;
            /// <summary>
            /// Holds either a plain string or a Types.AvailablePlugin, depending on which item
            /// createPluginMenuItems built.
            /// </summary>
            private object _Tag;

            /// <summary>
            /// Read by btnAktion_Click from the selected item when the start module is saved.
            /// </summary>
            public string Contents
            {
                get { return _Contents; }
                set { _Contents = value; }
            }
            /// <summary>
            /// Not read anywhere in this form. createPluginMenuItems stores a module key string or
            /// the plugin object here.
            /// </summary>
            public object Tag
            {
                get { return _Tag; }
                set { _Tag = value; }
            }

            /// <summary>
            /// Both values are stored as given, without checks.
            /// </summary>
            public ComboBoxItem(string contents, object tag)
            {
                _Contents = contents;
                _Tag = tag;
            }

            // fallback for base class Object
            public override string ToString()
            {
                // The ComboBox shows items through ToString, so returning Contents makes the
                // displayed text and the value compared against StartModul the same.
                return _Contents;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pStatus">Legt die Maskenansicht fest.</param>
        /// <param name="pRow">Entscheidet ob die Daefault-Werte eingetragen werden oder die von der Zeile ausgelesen werden.</param>
        public BenutzerVerwalten(Status pStatus, DataRow pRow)
        {
            // Stored before InitializeComponent because setLayout and the binding branches below
            // read myStatus. myRow may be null for Neu, since only the Aktualisieren paths index
            // it.
            myStatus = pStatus;
            myRow = pRow;

            // Creates the designer controls. Those controls attach something_HasChanged to every
            // field, which is why the handlers are detached below before binding.
            InitializeComponent();


            // Feldformattierungen
            GlobalData.Feldformat.Format(this);

            // ESC schließt das Formular
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);

            // The personnel selection box loads every row of tbl_personal. ID is its key column,
            // Personalnummer, Vorname and Nachname are the visible columns, and NameGesamt becomes
            // the displayed value.
            this.hdfPersonal.AuswahlBoxSQL = @"select distinct a.id, a.personalnummer, a.vorname, a.nachname, a.vorname + ' ' + a.nachname as NameGesamt
                                           from tbl_personal a
                                           order by a.Nachname, a.vorname";

            this.hdfPersonal.DAL = GlobalData.DB.DAL;
            this.hdfPersonal.AuswahlBoxSQLSpalteID = "ID";
            this.hdfPersonal.AuswahlBoxSQLSpaltenVisible = new string[] { "Personalnummer", "Vorname", "Nachname" };
            this.hdfPersonal.AuswahlBoxSQLSpalteVALUE = "NameGesamt";

            // event handling entfernen um Änderungen bei der Datenbefüllung zu vermeiden 
            this.cb_Startmodule.SelectedIndexChanged -= this.something_HasChanged;
            // Together with the combo line above, this detaches something_HasChanged from every
            // field. Binding initial values therefore cannot mark the form as changed or enable
            // btnAktion. The handlers are attached again, for the same set of fields, after
            // binding.
            this.feldAktiv.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldAutologin.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldTelefon.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldEmail.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldNTAccount.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldPasswort.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldLoginAccount.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldNachname.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldVorname.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feld_Barcode.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.hdfPersonal.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldLDAP.HasChanged -= new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);

            // Only sets the btnAktion caption. It has no dependency on the bound values.
            setLayout();

            if (myStatus.Equals(Status.Neu))
            {
                // New user: every field starts empty, except Aktiv, which defaults to true.
                checkNewUser = true;
                _ID = -1;

                // Passing null leaves the field without a value. checkAngaben then treats the
                // optional fields as empty strings.
                this.feldVorname.bindControl(null);
                this.feldNachname.bindControl(null);
                this.feldLoginAccount.bindControl(null);
                this.feldPasswort.bindControl(null);
                this.feldAutologin.bindControl(null);
                this.feldNTAccount.bindControl(null);
                this.feldEmail.bindControl(null);
                this.feldTelefon.bindControl(null);
                this.feldAktiv.bindControl(true);
                this.feld_Barcode.bindControl(null);
                this.hdfPersonal.bindControl(null);
                this.feldLDAP.bindControl(null);

                // The window title is a localized string taken from the resource manager.
                this.Text = GlobalData.ResourceManager.GetString("Autogen349", GlobalData.CultureInfo);
            }
            else if (myStatus.Equals(Status.Aktualisieren))
            {
                // Edit mode: every column read below must exist in myRow, otherwise the indexer
                // throws.
                _ID = Convert.ToInt32(myRow["ID"].ToString());
                this.feldVorname.bindControl(myRow["Vorname"].ToString());
                this.feldNachname.bindControl(myRow["Nachname"].ToString());
                this.feldLoginAccount.bindControl(myRow["LoginAccount"].ToString());
                this.feldNTAccount.bindControl(myRow["NTAccount"].ToString());
                this.feldEmail.bindControl(myRow["Email"].ToString());
                this.feldTelefon.bindControl(myRow["Telefon"].ToString());
                // The stored password hash is never shown. The field gets the placeholder "*****",
                // and only a user edit sets WurdeGeaendert and causes a new hash to be saved.
                this.feldPasswort.bindControl("*****");
                this.feldAutologin.bindControl(myRow["Autologin"]);
                this.feldAktiv.bindControl(myRow["Aktiv"]);
                // A stored barcode is masked the same way. A null value, or one that is only
                // whitespace (for example "  ", whose trimmed length is 0), leaves the field
                // empty.
                if (myRow["Barcode"] != DBNull.Value && myRow["Barcode"].ToString().Trim().Length > 0)
                    this.feld_Barcode.bindControl("*****");
                else
                    this.feld_Barcode.bindControl(null);

                this.Text = GlobalData.ResourceManager.GetString("Autogen350", GlobalData.CultureInfo);
                // Binds both the personnel ID and its display name, so the selection box shows the
                // name while WertID holds the key.
                this.hdfPersonal.bindControl(myRow["PersonalID"], myRow["PersonalName"]);
                this.feldLDAP.bindControl(myRow["LDAP"]);
            }
            
            // Freshly bound data counts as unchanged, so saving stays impossible until
            // something_HasChanged sees a change.
            btnAktion.Enabled = false;

            // event handling wieder hinzufügen
            this.cb_Startmodule.SelectedIndexChanged += this.something_HasChanged;
            // Reattached only after binding, so that from now on only user edits reach
            // something_HasChanged.
            this.feldAktiv.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldAutologin.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldTelefon.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldEmail.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldNTAccount.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldPasswort.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldLoginAccount.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldNachname.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldVorname.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feld_Barcode.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.hdfPersonal.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.feldLDAP.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);

            // The printer tab is taken out of the tab control, so its link labels are not
            // reachable here, although loadPrintersettings still fills them on Load.
            this.tabControl1.TabPages.Remove(this.tpDrucker);

            // Runs last so that the language switch covers every control, including the captions
            // set above.
            clsSprache.changeLanguage(this);
        }

        #region Benutzermethoden
        /// <summary>
        /// Aktion einleiten.
        /// </summary>
        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Create path. Nothing is written unless checkAngaben passes; a failed check leaves
            // the dialog open with its message boxes shown.
            if (myStatus.Equals(Status.Neu))
            {
                if (checkAngaben())
                {
                    BenutzerDB BDB = new BenutzerDB(GlobalData.DB.DAL);
                   
                    // The password is hashed with MD5 as a hex string through FormsAuthentication,
                    // despite the variable name. The update branch uses the same call, so stored
                    // hashes stay comparable.
                    String shaPasswordPFF = FormsAuthentication.HashPasswordForStoringInConfigFile(passwort, "md5");
                    
                    // Stays null when the barcode field is empty, so add_Benutzer receives null
                    // rather than an empty string.
                    String BarcodeFeld = null;
                    if (feld_Barcode.Wert != null)
                    {
                        BarcodeFeld = Convert.ToString(feld_Barcode.Wert);
                    }

                    BLL.Benutzer pBenutzer;

                    // The returned Benutzer supplies the new ID for the personnel link and is the
                    // target of the start-module assignment below.
                    pBenutzer = BDB.add_Benutzer(ntAccount, loginAccount, vorname, nachname, autologin, shaPasswordPFF, email, telefon, aktiv, BarcodeFeld, ldap);
                                      
                    // The personnel link is written only if the selection was touched. A new user
                    // with no selection keeps whatever add_Benutzer stored.
                    if (this.hdfPersonal.WurdeGeaendert)
                    {
                        GlobalData.DB.updateBenutzer_PersonalID(pBenutzer.ID, Convert.ToInt32(this.hdfPersonal.WertID));
                    }

                    // Saves the selected item's Contents, or "INTRO" when nothing is selected, for
                    // example if the worker has not filled the combo yet.
                    if (this.cb_Startmodule.SelectedItem != null)
                        BDB.assignStartmodul(pBenutzer, ((ComboBoxItem)this.cb_Startmodule.SelectedItem).Contents);
                    else
                    {
                        BDB.assignStartmodul(pBenutzer, "INTRO");
                    }



                    // The preview dialog is offered only for a changed, non-blank barcode, and the
                    // user must confirm with Yes.
                    if (this.feld_Barcode.WurdeGeaendert && this.feld_Barcode.Wert != null && this.feld_Barcode.Wert.ToString().Trim().Length > 0)
                    {
                        if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen351", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen352", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            String Barcode = Convert.ToString(this.feld_Barcode.Wert);

                            ZenraVo.CTR.frmBarcodePreview fBP = new ZenraVo.CTR.frmBarcodePreview(GlobalData.PrinterName, pBenutzer, Barcode);
                            fBP.ShowDialog();
                        }
                    }

                    // Closes the dialog only after every write and the optional preview have
                    // finished.
                    Close();
                }
            }

            // Update path. Each column is written only if its field reports WurdeGeaendert, so
            // untouched columns keep their stored values.
            if (myStatus.Equals(Status.Aktualisieren))
            {
                if (checkAngaben())
                {
                    BenutzerDB BDB = new BenutzerDB(GlobalData.DB.DAL);
                    // A local copy taken from myRow. It hides the _ID field inside this block.
                    Int32 _ID = Convert.ToInt32(myRow["ID"].ToString());
                    
                    // Loaded before the updates. It is used afterwards only as the target of
                    // assignStartmodul and for the barcode preview.
                    BLL.Benutzer pBenutzer = BDB.GetBenutzer(_ID);

                    if (feldAktiv.WurdeGeaendert) { GlobalData.DB.updateBenutzer_Aktiv(_ID, aktiv); }
                    if (feldAutologin.WurdeGeaendert) { GlobalData.DB.updateBenutzer_Autologin(_ID, autologin); }
                    if (feldEmail.WurdeGeaendert) { GlobalData.DB.updateBenutzer_Email(_ID, email); }
                    if (feldLoginAccount.WurdeGeaendert) { GlobalData.DB.updateBenutzer_LoginAccount(_ID, loginAccount); }
                    if (feldNachname.WurdeGeaendert) { GlobalData.DB.updateBenutzer_Nachname(_ID, nachname); }
                    if (feldNTAccount.WurdeGeaendert) { GlobalData.DB.updateBenutzer_NTAccount(_ID, ntAccount); }
                    // The password is re-hashed only when edited. An untouched field still holds
                    // "*****" and is never saved.
                    if (feldPasswort.WurdeGeaendert)
                    {
                        String _CryptPasswort = FormsAuthentication.HashPasswordForStoringInConfigFile(passwort, "md5");
                        
                        GlobalData.DB.updateBenutzer_Password(_ID, _CryptPasswort);
                    }
                    if (feldTelefon.WurdeGeaendert) { GlobalData.DB.updateBenutzer_Telefon(_ID, telefon); }
                    if (feldVorname.WurdeGeaendert) { GlobalData.DB.updateBenutzer_Vorname(_ID, vorname); }

                    // A barcode that was changed to blank is not written, so clearing the field
                    // keeps the stored barcode. The preview offer uses the same non-blank
                    // condition.
                    if (feld_Barcode.WurdeGeaendert)
                    {
                        if (feld_Barcode.Wert != null && feld_Barcode.Wert.ToString().Trim().Length > 0)
                        {
                            String _Barcode2 = Convert.ToString(feld_Barcode.Wert);

                            GlobalData.DB.updateBenutzer_Barcode(_ID, _Barcode2);
                        }

                        if (feld_Barcode.Wert != null && feld_Barcode.Wert.ToString().Trim().Length > 0)
                        {

                            if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen351", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen352", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                String Barcode = Convert.ToString(feld_Barcode.Wert);

                                ZenraVo.CTR.frmBarcodePreview fBP = new ZenraVo.CTR.frmBarcodePreview(GlobalData.PrinterName, pBenutzer, Barcode);
                                fBP.ShowDialog();
                            }
                        }
                    }

                    // WertID is converted to Int32 here, so this branch relies on the selection
                    // having produced a numeric ID.
                    if (this.hdfPersonal.WurdeGeaendert)
                    {
                        GlobalData.DB.updateBenutzer_PersonalID(_ID, Convert.ToInt32(this.hdfPersonal.WertID));
                    }

                    if (feldLDAP.WurdeGeaendert) { GlobalData.DB.updateBenutzer_LDAP(_ID, ldap); }

                    // Unlike the fields, the start module is written on every save, whether it
                    // changed or not.
                    if (this.cb_Startmodule.SelectedItem != null)
                        BDB.assignStartmodul(pBenutzer, ((ComboBoxItem)this.cb_Startmodule.SelectedItem).Contents);
                    else
                    {
                        BDB.assignStartmodul(pBenutzer, "INTRO");
                    }

                    Close();
                }
            }
        }

        /// <summary>
        /// Copies the field values into the private fields and checks the NT account, login and
        /// barcode for uniqueness through GlobalData.DB. Each conflict shows its own message box.
        /// Returns true only when all checks pass. btnAktion_Click relies on the copied values, so
        /// it must call this method before any write.
        /// </summary>
        private bool checkAngaben()
        {
            // validob and validBarcode start true, while the other flags start false and are only
            // set true by a passed check.
            Boolean felderok = false;
            validemail = false;
            validlogin = false;
            validnt = false;
            validob = true;
            validBarcode = true;

            // All four mandatory fields must be correct at once. If one fails, for example
            // Vorname, all four strings are cleared and felderok stays false. The other checks
            // still run, so their message boxes may appear anyway.
            if (feldNachname.IstKorrekt && feldVorname.IstKorrekt && feldLoginAccount.IstKorrekt && feldPasswort.IstKorrekt)
            {
                vorname = feldVorname.Wert.ToString();
                nachname = feldNachname.Wert.ToString();
                loginAccount = feldLoginAccount.Wert.ToString();
                passwort = feldPasswort.Wert.ToString();
                felderok = true;
            }
            else
            {
                vorname = "";
                nachname = "";
                loginAccount = "";
                passwort = "";
                felderok = false;
            }

            // Optional text fields become "" when they have no value, so later Length checks and
            // writes never see null.
            if (feldNTAccount.Wert != null)
            {
                ntAccount = feldNTAccount.Wert.ToString();
            }
            else
            {
                ntAccount = "";
            }

            if (feldEmail.Wert != null)
            {
                email = feldEmail.Wert.ToString();
            }
            else
            {
                email = "";
            }

            if (feldTelefon.Wert != null)
            {
                telefon = feldTelefon.Wert.ToString();
            }
            else
            {
                telefon = "";
            }

            // A bit field counts as set only when its Wert text is exactly "True".
            autologin = false;
            if (feldAutologin.Wert.ToString().Equals("True"))
            {
                autologin = true;
            }

            aktiv = false;
            if (feldAktiv.Wert.ToString().Equals("True"))
            {
                aktiv = true;
            }


            // personalid is overwritten only for a non-empty WertID. With no selection it keeps
            // its previous value, -1 at first.
            if (this.hdfPersonal.WertID != null && !String.IsNullOrEmpty(this.hdfPersonal.WertID.ToString()))
            {
                Int32.TryParse(this.hdfPersonal.WertID.ToString(), out personalid);
            }

            // ldap
            ldap = false;
            // Unlike the two checks above, this one also guards against a null Wert before
            // comparing.
            if (this.feldLDAP.Wert != null && this.feldLDAP.Wert.ToString().Equals("True"))
            {
                ldap = true;
            }

            // New user: an NT account that is already taken is rejected. An empty NT account
            // counts as valid, because the field is optional.
            if (myStatus.Equals(Status.Neu)) //neu
            {
                if (ntAccount.Length > 0)
                {
                    if (GlobalData.DB.ExistsBenutzer(ntAccount))
                    {
                        // The localized message is followed directly by the conflicting account
                        // name, with no separator.
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen353", GlobalData.CultureInfo) + ntAccount);
                        validnt = false;
                        feldNTAccount.Focus();
                    }
                    else
                    {
                        validnt = true;
                    }
                }
                else
                {
                    validnt = true;
                }
            }


            // Edit: the current user's ID is passed along with the NT account, so the lookup can
            // tell the user's own record apart from a real conflict. The message also shows the
            // value stored in myRow.
            if (myStatus.Equals(Status.Aktualisieren)) 
            {
                if (ntAccount.Length > 0)
                {
                    if (GlobalData.DB.ExistsNTAccount(ntAccount, Convert.ToInt32(myRow["ID"].ToString())))
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen353", GlobalData.CultureInfo) + ntAccount + " " + myRow["NTAccount"].ToString());
                        validnt = false;
                        feldNTAccount.Focus();
                    }
                    else
                    {
                        validnt = true;
                    }
                }
                else
                {
                    validnt = true;
                }
            }

            // Login names must be unique for new users. An empty login is invalid, though felderok
            // is already false in that case.
            if (myStatus.Equals(Status.Neu)) //neu
            {
                if (loginAccount.Length > 0)
                {
                    if (GlobalData.DB.ExistsLoginName(loginAccount))
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen354", GlobalData.CultureInfo));
                        validlogin = false;
                        feldLoginAccount.Focus();
                    }
                    else
                    {
                        validlogin = true;
                    }
                }
                else
                {
                    validlogin = false;
                }
            }

            // The same login check for an edit, with the user's own ID passed to ExistsLoginName.
            if (myStatus.Equals(Status.Aktualisieren))
            {
                if (loginAccount.Length > 0)
                {
                    if (GlobalData.DB.ExistsLoginName(loginAccount, Convert.ToInt32(myRow["ID"].ToString())))
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen354", GlobalData.CultureInfo));
                        validlogin = false;
                        feldLoginAccount.Focus();
                    }
                    else
                    {
                        validlogin = true;
                    }
                }
                else
                {
                    validlogin = false;
                }
            }

            // Email validity comes entirely from the field's own IstKorrekt state.
            if (feldEmail.IstKorrekt)
            {
                validemail = true;
            }
            else
            {
                validemail = false;
            }

            // The barcode is encrypted with CryptTools and the fixed key string before the lookup,
            // so the stored values are compared in encrypted form. In edit mode an untouched
            // barcode field still holds "*****", and that placeholder is what gets encrypted and
            // looked up.
            if (myStatus.Equals(Status.Aktualisieren))
            {
                if (feld_Barcode.Wert != null)
                {
                    String _Barcode = ZenraVo.DAL.CryptTools.EncryptToBase64String(feld_Barcode.Wert.ToString(), "ToDoListe");
                    if (GlobalData.DB.ExistsBenutzerBarcode(Convert.ToInt32(myRow["ID"].ToString()), _Barcode))
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen355", GlobalData.CultureInfo));
                        validBarcode = false;
                    }
                    else
                    {
                        validBarcode = true;
                    }
                }
            }

            // A new user with an empty barcode field skips the lookup, and validBarcode keeps its
            // starting value of true.
            if (myStatus.Equals(Status.Neu)) //neu
            {
                if (feld_Barcode.Wert != null)
                {
                    String _Barcode = ZenraVo.DAL.CryptTools.EncryptToBase64String(feld_Barcode.Wert.ToString(), "ToDoListe");
                    if (GlobalData.DB.ExistsBenutzerBarcode(_Barcode))
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen355", GlobalData.CultureInfo));
                        validBarcode = false;
                    }
                    else
                    {
                        validBarcode = true;
                    }
                }
            }
            

            // All five flags must be true. validob is set at the start but not part of this
            // condition.
            if (felderok && validemail && validlogin && validnt && validBarcode)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Maskendesign
        /// <summary>
        /// Sonderbehandlung des Layouts.
        /// </summary>
        private void setLayout()
        {
            // Only the caption of btnAktion depends on the status; both captions are localized
            // strings from the resource manager.
            if (myStatus.Equals(Status.Neu))
            {
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen343", GlobalData.CultureInfo);
            }
            else
            {
                btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen216", GlobalData.CultureInfo);
            }
        }
        #endregion

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closes without saving. Nothing has been written at this point, because all writes
            // happen in btnAktion_Click.
            Close();
        }

        /// <summary>
        /// Rebuilds the start-module list: Inventar, then Objekte if the license plugin list
        /// contains "ElnoNoIvObjekte", then INTRO, then the plugins. The combo is disabled while it
        /// fills. It is called on the UI thread from backgroundWorker1_DoWork, after iPList has
        /// been assigned.
        /// </summary>
        private void createPluginMenuItems()
        {
            cb_Startmodule.Enabled = false;
            cb_Startmodule.Items.Clear();
            BenutzerVerwalten.ComboBoxItem miInventar = new BenutzerVerwalten.ComboBoxItem("Inventar", "Inventar");
            addmenuItem(miInventar);
            // The displayed text and the Tag differ here. The Tag names the license plugin whose
            // presence decides whether the item is added.
            BenutzerVerwalten.ComboBoxItem miObjekte = new BenutzerVerwalten.ComboBoxItem("Objekte", "ElnoNoIvObjekte");

            if (doesPluginsContain("ElnoNoIvObjekte"))
                addmenuItem(miObjekte);

            BenutzerVerwalten.ComboBoxItem miINTRO = new BenutzerVerwalten.ComboBoxItem("INTRO", "INTRO");
            addmenuItem(miINTRO);

            // Built only when editing. It holds the rights of the user being edited, not of the
            // person using the form.
            Rights _rights = null;
            if (myStatus == Status.Aktualisieren)
            {
                BLL.BenutzerDB _BenutzerDB = new BLL.BenutzerDB(GlobalData.DB.DAL);
                _rights = new Rights(_BenutzerDB.GetBenutzer(Convert.ToInt32(myRow["ID"].ToString())), GlobalData.DB.DAL);
            }
            foreach (Types.AvailablePlugin p in GlobalData.Plugins.AvailablePlugins)
            {
                // Initialize runs on every available plugin instance each time this list is built,
                // even for plugins that are then left out.
                p.Instance.Initialize(GlobalData.Plugins);
                BenutzerVerwalten.ComboBoxItem miPlugin = new BenutzerVerwalten.ComboBoxItem(p.Instance.PluginName, p);

                // The || short-circuits, so for Neu _rights, which is null there, is never touched
                // and every plugin is listed. When editing, a plugin is listed only if the user
                // has the "Plugin" / "open" right on its CodeKey.
                if (myStatus == Status.Neu ||
                    (_rights.hasObjectRight("Plugin", "open", p.Instance.CodeKey)))
                {
                    addmenuItem(miPlugin);
                }
            }

          
            // Enabled again only after all items are added. Items added after this point would not
            // be ordered relative to the fixed entries.
            cb_Startmodule.Enabled = true;
        }


        /// <summary>
        /// Wrapper für ComboBox Items
        /// </summary>
        /// <param name="mi"></param>
        private void addmenuItem(BenutzerVerwalten.ComboBoxItem mi)
        {
            // Adding is skipped once the form is disposing or disposed. Invoke runs the Add on the
            // control's thread and waits for it, and when the caller is already on that thread it
            // runs directly.
            if (!this.Disposing && !this.IsDisposed)
            {
                this.Invoke(new MethodInvoker(delegate { this.cb_Startmodule.Items.Add(mi); }));
            }
        }


        /// <summary>
        /// Searches iPList entry by entry with an exact, case-sensitive Equals on Name. It returns
        /// false when nothing matches and throws if iPList is still null.
        /// </summary>
        private bool doesPluginsContain(string pluginName)
        {
            foreach (object _Plugin in iPList)
            {
                Plugin _plug = (Plugin)_Plugin;
                string n = _plug.Name;
                string v = _plug.Version;
                if (n.Equals(pluginName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes whether btnAktion may be enabled. It looks only at controls placed directly
        /// on tpStammdaten whose type is exactly HuDatenfeldDyn. The loop stops at the first
        /// incorrect field, because one incorrect field already keeps the button disabled.
        /// </summary>
        private void something_HasChanged(object sender, EventArgs e)
        {

            Boolean _Changed = false;
            Boolean _AllCorrect = true;

            foreach (Control _Control in this.tpStammdaten.Controls)
            {
                if (_Control.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn _ElnoNo = (ZenraVo.CTR.HuDatenfeldDyn)_Control;
                    if (_ElnoNo.WurdeGeaendert) { _Changed = true; }
                    if (!_ElnoNo.IstKorrekt) { _AllCorrect = false; break; }
                }
            }

            // When editing, a start module that differs from myRow["StartModul"] also counts as a
            // change. The comparison only runs if that column holds a string, so a DBNull value is
            // skipped.
            if (!checkNewUser)
            {
                if (cb_Startmodule != null && cb_Startmodule.SelectedItem != null && cb_Startmodule.SelectedItem.ToString() != null)
                    if (myRow != null)
                    {
                        if (myRow["StartModul"].GetType() == typeof(String))
                        {
                            if (!cb_Startmodule.SelectedItem.ToString().Equals(myRow["StartModul"].ToString()))
                            {
                                _Changed = true;
                            }
                        }
                    }
            }
            

            // Example: Telefon edited while Vorname is empty gives _Changed true and _AllCorrect
            // false, so the button stays disabled. With no change at all, the button is always
            // disabled.
            if (_Changed) btnAktion.Enabled = _AllCorrect;
            else btnAktion.Enabled = false;

        }

        /// <summary>
        /// Builds a barcode from _ID followed by the login, cut to its first 5 characters and then
        /// encrypted to Base64. For a new user (_ID -1) with login "mmuster", "-1mmuster" becomes
        /// "-1mmu". For _ID 42 with login "ab", the 4-character "42ab" is kept whole.
        /// </summary>
        private void btn_GenerateBarcode_Click(object sender, EventArgs e)
        {
            if (feldLoginAccount.IstKorrekt && feldVorname.IstKorrekt && feldNachname.IstKorrekt)
            {
                // Login, Vorname and Nachname must be correct first, so the login's Wert is
                // present for this concatenation.
                String _str2Code = _ID.ToString() + feldLoginAccount.Wert.ToString();
                if (_str2Code.Length > 5) _str2Code = _str2Code.Substring(0, 5);
                _str2Code = ZenraVo.DAL.CryptTools.EncryptToBase64String(_str2Code, "ToDoListe");
                feld_Barcode.Wert = _str2Code;

                // Called directly so that btnAktion is re-evaluated after the value is set from
                // code.
                something_HasChanged(feld_Barcode, new EventArgs());
            }
            else
            {
                // Shown when Login, Vorname or Nachname is not correct; no barcode is generated.
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen356", GlobalData.CultureInfo));
            }
        }

        #region gehostete Events

        /// <summary>
        /// Runs on the worker thread. Only the license query happens here. The combo is filled by
        /// createPluginMenuItems on the UI thread through Invoke, or directly when no marshalling
        /// is needed.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            iPList = GlobalData.License.getPlugins();

            
            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired)
                this.Invoke(new bgWorkerDelegeate(createPluginMenuItems));
            else
                createPluginMenuItems();

        }

        /// <summary>
        /// Raised after DoWork, on the thread that started the worker (the UI thread here). When
        /// editing, it selects the first item whose text equals myRow["StartModul"]. If none
        /// matches, the selection stays empty and btnAktion_Click will fall back to "INTRO".
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (myStatus == Status.Aktualisieren)
            {
                // setloginmodule
                for (Int32 i = 0; i < cb_Startmodule.Items.Count; i++)
                {
                    // The handlers are attached at this point, so selecting the item raises
                    // something_HasChanged. Because the selection equals StartModul, no change is
                    // counted.
                    if (cb_Startmodule.Items[i].ToString() == myRow["StartModul"].ToString())
                    {
                        cb_Startmodule.SelectedItem = cb_Startmodule.Items[i];
                        cb_Startmodule.Text = cb_Startmodule.Items[i].ToString();
                        break;
                    }
                }
            }

            // Runs in both modes, so focus always lands on Vorname once the combo is ready.
            feldVorname.Focus();
        }

        private void BenutzerVerwalten_Load(object sender, EventArgs e)
        {
            // Processes pending window messages before the worker starts and the settings are read
            // synchronously below.
            Application.DoEvents();
            backgroundWorker1.RunWorkerAsync();
            loadPrintersettings();
        }

        /// <summary>
        /// Reads the printer options stored for _ID (-1 for a new user) under "ZENRAVO-Drucker".
        /// Each empty option falls back to the matching GlobalData printer name and then to the
        /// placeholder text. The standard printer falls back to the system default printer instead.
        /// Any exception during the fallbacks is swallowed, leaving the labels as they are.
        /// </summary>
        private void loadPrintersettings()
        {
            Int32 _ID = this._ID;
            oUS = new ZenraVo.Settings.UserSettings(_ID, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                lnkStandardbarcodes.Text = oUS.LoadOption("Standardbarcodes");
                lnkAusgabebarcodesKK.Text = oUS.LoadOption("Ausgabebarcodes");
                lnkRuecknahmebarcodesKK.Text = oUS.LoadOption("Ruecknahmebarcodes");
                lnkStandarddrucker.Text = oUS.LoadOption("Standard");
                lnkDienstausweise.Text = oUS.LoadOption("Dienstausweise");
            }
            try
            {
                if (String.IsNullOrEmpty(lnkStandardbarcodes.Text))
                {
                    if (!String.IsNullOrEmpty(GlobalData.PrinterName))
                    {
                        lnkStandardbarcodes.Text = GlobalData.PrinterName;
                    }
                    else
                    {
                        lnkStandardbarcodes.Text = "bitte wählen";
                    }
                }
                if (String.IsNullOrEmpty(lnkAusgabebarcodesKK.Text))
                {
                    if (!String.IsNullOrEmpty(GlobalData.PrinterNameAusgabeKK))
                    {
                        lnkAusgabebarcodesKK.Text = GlobalData.PrinterNameAusgabeKK;
                    }
                    else
                    {
                        lnkAusgabebarcodesKK.Text = "bitte wählen";
                    }
                }
                if (String.IsNullOrEmpty(lnkRuecknahmebarcodesKK.Text))
                {
                    if (!String.IsNullOrEmpty(GlobalData.PrinterNameRuecknahmeKK))
                    {
                        lnkRuecknahmebarcodesKK.Text = GlobalData.PrinterNameRuecknahmeKK;
                    }
                    else
                    {
                        lnkRuecknahmebarcodesKK.Text = "bitte wählen";
                    }
                }
                if (String.IsNullOrEmpty(lnkStandarddrucker.Text))
                {
                    if (!String.IsNullOrEmpty(GlobalData.PrinterNameDefault))
                    {
                        lnkStandarddrucker.Text = GlobalData.PrinterNameDefault;
                    }
                    else
                    {
                        // A new PrinterSettings starts out with the system default printer, so its
                        // PrinterName is that printer's name.
                        PrinterSettings _default_printer = new PrinterSettings();
                        lnkStandarddrucker.Text = _default_printer.PrinterName;
                    }
                }
                if (String.IsNullOrEmpty(lnkDienstausweise.Text))
                {
                    if (!String.IsNullOrEmpty(GlobalData.PrinterNameDienstausweise))
                    {
                        lnkDienstausweise.Text = GlobalData.PrinterNameDienstausweise;
                    }
                    else
                    {
                        lnkDienstausweise.Text = "bitte wählen";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for a printer. On OK it updates the label and GlobalData, then reloads the user's
        /// stored options before saving this one, so the other printer options are kept. Cancelling
        /// changes nothing. The four handlers below follow the same pattern, each with its own
        /// option name.
        /// </summary>
        private void lnkStandardbarcodes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pD = new PrintDialog();
            if (pD.ShowDialog() == DialogResult.OK)
            {
                lnkStandardbarcodes.Text = pD.PrinterSettings.PrinterName;
                // Changes the process-wide printer name immediately, independent of whether the
                // user record is ever saved.
                GlobalData.PrinterName = pD.PrinterSettings.PrinterName;
                Int32 _ID = this._ID;
                oUS = new ZenraVo.Settings.UserSettings(_ID, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Standardbarcodes", pD.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same pattern, stored under "Ausgabebarcodes" and mirrored into
        /// GlobalData.PrinterNameAusgabeKK.
        /// </summary>
        private void lnkAusgabebarcodesKK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pD = new PrintDialog();
            if (pD.ShowDialog() == DialogResult.OK)
            {
                lnkAusgabebarcodesKK.Text = pD.PrinterSettings.PrinterName;
                GlobalData.PrinterNameAusgabeKK = pD.PrinterSettings.PrinterName;
                Int32 _ID = this._ID;
                oUS = new ZenraVo.Settings.UserSettings(_ID, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Ausgabebarcodes", pD.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same pattern, stored under "Ruecknahmebarcodes" and mirrored into
        /// GlobalData.PrinterNameRuecknahmeKK.
        /// </summary>
        private void lnkRuecknahmebarcodesKK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pD = new PrintDialog();
            if (pD.ShowDialog() == DialogResult.OK)
            {
                lnkRuecknahmebarcodesKK.Text = pD.PrinterSettings.PrinterName;
                GlobalData.PrinterNameRuecknahmeKK = pD.PrinterSettings.PrinterName;
                Int32 _ID = this._ID;
                oUS = new ZenraVo.Settings.UserSettings(_ID, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Ruecknahmebarcodes", pD.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same pattern, stored under "Standard" and mirrored into GlobalData.PrinterNameDefault.
        /// </summary>
        private void lnkStandarddrucker_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pD = new PrintDialog();
            if (pD.ShowDialog() == DialogResult.OK)
            {
                lnkStandarddrucker.Text = pD.PrinterSettings.PrinterName;
                GlobalData.PrinterNameDefault = pD.PrinterSettings.PrinterName;
                Int32 _ID = this._ID;
                oUS = new ZenraVo.Settings.UserSettings(_ID, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Standard", pD.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same pattern, stored under "Dienstausweise" and mirrored into
        /// GlobalData.PrinterNameDienstausweise.
        /// </summary>
        private void lnkDienstausweise_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pD = new PrintDialog();
            if (pD.ShowDialog() == DialogResult.OK)
            {
                lnkDienstausweise.Text = pD.PrinterSettings.PrinterName;
                GlobalData.PrinterNameDienstausweise = pD.PrinterSettings.PrinterName;

                Int32 _ID = this._ID;
                oUS = new ZenraVo.Settings.UserSettings(_ID, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Dienstausweise", pD.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }


        #endregion gehostete Events

        /// <summary>
        /// Parameterless delegate that backgroundWorker1_DoWork uses to Invoke
        /// createPluginMenuItems on the UI thread.
        /// </summary>
        private delegate void bgWorkerDelegeate();


    }
}
