/*
 * Starts the desktop application. It sets the layout mode from the app settings, shows a splash
 * form on a second thread and fixes the number and date culture. It then loads the built-in and
 * external language tables and reads the printer, report, timeout and database settings into
 * GlobalData. The main window opens only if a database connection test succeeds. GlobalData is the
 * state every step shares, so the settings block must fill ResourceManager and DBServer before
 * parseServerData, Feldformat and the connection test use them. Splash status lines go through its
 * AsmLoads queue, which plugin loading also fills.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using ZenraVo.Database;
using ZenraVo.Forms.Main;
using System.Threading;
using System.Globalization;
using GarbeRa;
using ZenraVo.Forms.Error;
using ZenraVo.CTR;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Collections;
using WeifenLuo.WinFormsUI.Docking;
using HuDREPORTS;

namespace ZenraVo{
    static class Program{
        [STAThread]
        static void Main(){
            // Registered before any form runs, so an unhandled exception on the UI thread reaches
            // Application_ThreadException and is shown in an error dialog instead of ending the
            // process.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.EnableVisualStyles();

            try{
                // Enum.IsDefined compares the text with the LayoutModus member names. A missing
                // key yields null, which makes IsDefined throw, so the catch below also falls back
                // to DEFAULT.
                if (Enum.IsDefined(typeof (GlobalData.LayoutModus), ConfigurationManager.AppSettings["LayoutModus"]))
                {
                    GlobalData.sLayoutModus = ConfigurationManager.AppSettings["LayoutModus"];
                }
                else
                {
                    GlobalData.sLayoutModus = "DEFAULT";
                }
            }
            catch (Exception)
            {
                GlobalData.sLayoutModus = "DEFAULT";
            }

            // Splashscreen starten
            ThreadStart myThreadDelegate = new ThreadStart(DoSplash);
            // DoSplash blocks inside ShowDialog, so the splash needs its own thread while Main
            // goes on with start-up.
            System.Threading.Thread myThread = new System.Threading.Thread(myThreadDelegate);
            myThread.Start();
            Application.DoEvents();

            // GlobalData.splash is assigned on the other thread, so it may still be null here; the
            // status line is then simply not queued.
            if (GlobalData.splash != null){
                GlobalData.splash.AsmLoads.Enqueue("Anwendung wird gestartet...");
            }
            
            // besseres Anzeigen von Decimalwerten
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // These edit the writable copy created just above. With the group separator set to
            // ";", the number 1234567.5 formatted with "N1" reads 1;234;567,5.
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ";";
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = new System.Globalization.CultureInfo("de-DE").DateTimeFormat.ShortDatePattern;
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern = new System.Globalization.CultureInfo("de-DE").DateTimeFormat.ShortTimePattern;

            //---Laden der Sprachen---
            readLanguageFiles();
            // A default language is applied only if its name is non-empty and readLanguageFiles
            // registered it. Otherwise the language fields of clsGlobaleSprache stay as they were.
            if (!clsGlobaleSprache.strSpracheStandard.Equals("")){
                if (clsGlobaleSprache.Sprachen.contains(clsGlobaleSprache.strSpracheStandard)){
                    Sprache mySprache = clsGlobaleSprache.Sprachen.get(clsGlobaleSprache.strSpracheStandard);
                    clsGlobaleSprache.htActLanguage = (Hashtable)mySprache._htValues;
                    clsGlobaleSprache.strSprache = mySprache._Name.ToString();
                    clsGlobaleSprache.CultureCode = mySprache._CultureCode.ToString();
                    clsGlobaleSprache.culture = new CultureInfo(clsGlobaleSprache.CultureCode);
                }
            }

            GlobalData.AppIconRefreshed += new GlobalData.AppIconRefreshedDelegate(GlobalData_AppIconRefreshed);

            bool RunProgram = true;

            //--Pruefen, ob die Anwendung bereits laeuft
            Mutex runOnceMutex = null;
            string mutexName = "ZenraVo2RUNONLYONCE" + Guid.NewGuid().ToString();
            // OpenExisting throws WaitHandleCannotBeOpenedException when no mutex of that name
            // exists. That case is logged at INFORM level and leaves runOnceMutex null.
            try{
                runOnceMutex = Mutex.OpenExisting(mutexName);
            }
            catch (WaitHandleCannotBeOpenedException er){
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(er.Message, GarbeRaLevel.INFORM, er);
                new GarbeRaHandler().Handle(hex);
            }
            // If nothing was opened, this thread creates and owns a new mutex. If an existing one
            // was opened, the handle is closed and Main returns after a warning, before any
            // settings are read.
            if (runOnceMutex == null){
                runOnceMutex = new Mutex(true, mutexName);
            }
            else{
                runOnceMutex.Close();
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen583", GlobalData.CultureInfo), "Fehler",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //--laden der Konfigurationsdatei
            if (RunProgram){
                if (GlobalData.splash != null){
                    GlobalData.splash.AsmLoads.Enqueue("Konfigurationsdatei wird gelesen...");
                }
                //--Datenbankverbindung aufbauen
                string TempStr = "";
                // TempStr holds the name of the last setting that was read successfully, so the
                // error text points at the step before the failing one. For example, a non-numeric
                // AutoTimeOut leaves it at "ResourceManager".
                try
                {
                    GlobalData.PrinterName = ConfigurationManager.AppSettings["PrinterName"];
                    TempStr = "printername :";
                    // Convert.ToBoolean turns a missing setting (null) into false, but any text
                    // other than true or false throws and ends start-up through the catch.
                    GlobalData.CreateStandortToUpper = Convert.ToBoolean(ConfigurationManager.AppSettings["CreateStandorteToUpper"]);
                    TempStr = "CreateStandortToUpper";
                    GlobalData.ReportServername = ConfigurationManager.AppSettings["ReportServer"];
                    TempStr = "ReportServer";
                    GlobalData.CultureInfo = new CultureInfo("de-DE");
                    GlobalData.ResourceManager = new ResourceManager("ZenraVo.CodeStrings", Assembly.GetExecutingAssembly());
                    TempStr = "ResourceManager";
                    // A missing AutoTimeOut gives 0 through Convert.ToInt32(null); text that is
                    // not a number throws.
                    GlobalData.AutoTimeOut = Convert.ToInt32(ConfigurationManager.AppSettings["AutoTimeOut"]);
                    TempStr = "AutoTimeOut";
                    // The value "-1" adds no location types. Otherwise "3,7" adds 3 and 7. A
                    // missing key throws on Equals, and a non-numeric item throws in
                    // Convert.ToInt32, so both end start-up.
                    if (!ConfigurationManager.AppSettings["InventarStandortTypen"].Equals("-1")){
                        string [] StandTyp = ConfigurationManager.AppSettings["InventarStandortTypen"].Split(new char[] { ',' });
                        foreach (string s in StandTyp){
                            GlobalData.InventarStandortTypen.Add(Convert.ToInt32(s));
                        }
                    }
                    GlobalData.DBServer = new DB(ConfigurationManager.AppSettings["DatabaseServer"],
                                                    ConfigurationManager.AppSettings["DBTypeServer"],
                                                    ConfigurationManager.AppSettings["DBUserServer"],
                                                    ConfigurationManager.AppSettings["DBPasswordServer"]);
                    TempStr = "DatabaseServer";
                    GlobalData.DatabaseServer = ConfigurationManager.AppSettings["DatabaseServer"];
                    TempStr = "DatabaseServer2";
                    // Unlike Convert.ToBoolean above, TryParse writes false into the field when
                    // the setting is missing or not a boolean, and does not throw.
                    Boolean.TryParse(ConfigurationManager.AppSettings["BarcodeLogin"],out GlobalData.AllowBarcodeLogin);
                    TempStr = "BarcodeLogin";
                    Boolean.TryParse(ConfigurationManager.AppSettings["KK_Kostenstellenwechsel_Grund_erzwingen"], out GlobalData.KostenstellenWechsel_GrundErzwingen);
                }
                catch (Exception)
                {
                    TempStr = TempStr + " geglückt";
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen584", GlobalData.CultureInfo) + TempStr + " " 
                                    + GlobalData.Language);
                    // Application.Exit does not stop Main, so Main returns here to end start-up.
                    Application.Exit();
                    return;
                }

                //Aufpassen das standardmäßig DBserver geführt wird
                GlobalData.DB = GlobalData.DBServer;
                // Needs GlobalData.DBServer from the settings block, because it reads that
                // object's connection string.
                parseServerData();

                //Umgang mit Formatierungen 
                GlobalData.Feldformat = new Feldformat(GlobalData.DBServer.DAL, GlobalData.ColorBase,
                                                       GlobalData.ColorSelection_1, GlobalData.ColorSelection_2);

                // The UI culture follows GlobalData.Language, while number and date formatting
                // keep the de-DE culture set earlier.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalData.Language);
                if (GlobalData.splash != null){
                    GlobalData.splash.AsmLoads.Enqueue("Datenbankverbindung wird geprüft...");
                }

                // Only a successful connection test loads the global database settings and runs
                // the main form. Application.Run blocks until that form closes, and an exception
                // in this block is swallowed, so Main then just returns.
                if (GlobalData.DB.DAL.TestConnection()){
                    try{
                        if (GlobalData.splash != null){
                            GlobalData.splash.AsmLoads.Enqueue("Globale Konfiguration wird ermittelt...");
                        }
                        GlobalData.RefreshGlobalDBSettings();
                        // The language store gets the same data-access object as the rest of the
                        // application.
                        clsGlobaleSprache.DAL = GlobalData.DB.DAL;

                        Application.Run(new Main());
                    }
                    catch (Exception){
                    }
                }
                else{
                    HideSplashForm();

                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen585", GlobalData.CultureInfo), "Fehler", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            else{
                HideSplashForm();

                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen586", GlobalData.CultureInfo), "Fehler",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Subscribed in Main to GlobalData.AppIconRefreshed; the handler does nothing.
        /// </summary>
        static void GlobalData_AppIconRefreshed(object sender, EventArgs e){ }

        private delegate void HideSplashFormDelegate();

        /// <summary>
        /// Called from the main thread, where InvokeRequired is true, it calls itself again through
        /// Invoke on the splash thread. There the check passes and Hide runs on the thread that
        /// owns the form.
        /// </summary>
        private static void HideSplashForm(){
            if (GlobalData.splash.InvokeRequired == false){
                if (GlobalData.splash != null){
                    GlobalData.splash.Hide();
                }
            }
            else{
                GlobalData.splash.Invoke(new HideSplashFormDelegate(HideSplashForm));
            }
        }

        /// <summary>
        /// Splits the connection string at ';' and, for each part that starts with SERVER or
        /// DATABASE after trimming and upper-casing, takes the text after the first '='. For
        /// "Server=db01;Database=Inv", ServerName is "db01" and DatabaseName is "Inv". Values are
        /// not trimmed, so "Server= db01" keeps the leading space, and a missing key leaves an
        /// empty name.
        /// </summary>
        public static void parseServerData(){
            String ServerName = "";
            String DatabaseName = "";
            string[] connStrParts = GlobalData.DBServer.Connection.ConnectionString.Split(new char[] { ';' });
            foreach (string s in connStrParts){
                if (s.Trim().ToUpper().StartsWith("SERVER")){
                    ServerName = s.Split(new char[] { '=' })[1].ToString();
                }
                if (s.Trim().ToUpper().StartsWith("DATABASE")){
                    DatabaseName = s.Split(new char[] { '=' })[1].ToString();
                }
            }
            GlobalData.ServerDBName = DatabaseName.ToString();
            GlobalData.ServerName = ServerName.ToString();
        }

        /// <summary>
        /// The exception is shown in a modal frmError; once the dialog closes, the message loop
        /// keeps running.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e){
            frmError fe = new frmError(e.Exception);
            fe.ShowDialog();
        }
         
        #region Laden des Splashscreens
        /// <summary>
        /// ShowDialog blocks this thread until the splash form closes, so the lines after it run
        /// only at that point.
        /// </summary>
        private static void DoSplash(){
            GlobalData.splash = new Splash();
            GlobalData.splash.ShowDialog();
            GlobalData.splash.BringToFront();
            GlobalData.splash.TopMost = true;
            GlobalData.splash.Refresh();
            Application.DoEvents();
        }
        #endregion

        #region Laden der Sprachen

        /// <summary>
        /// Builds "Deutsch" from the embedded de.lang resource and "English" from en.lang, then
        /// reads each *.lang file in the Languages folder under the current directory. Keys are
        /// stored upper-cased, empty values are skipped and a later value for the same key
        /// overwrites an earlier one. Any exception stops loading the remaining languages without a
        /// message.
        /// </summary>
        private static void readLanguageFiles(){
            String strPath = System.IO.Directory.GetCurrentDirectory();
            try{
                //--- Sprache Standard ---
                List<String> cfgLinesList = new List<String>();
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZenraVo.Sprachen.de.lang");
                // Encoding.Default reads the file with the system's ANSI code page, so the .lang
                // files must be saved in that encoding for special characters to come through.
                StreamReader sr = new StreamReader(stream, System.Text.Encoding.Default);
                while (!sr.EndOfStream)
                    cfgLinesList.Add(sr.ReadLine().TrimEnd());
                sr.Close();
                Hashtable htDE = new Hashtable();
                CfgFile mycfgLanguage = new CfgFile(cfgLinesList);
                SortedList<String, String> slDE = mycfgLanguage.getCaption("VALUES");
                foreach (String sKey in slDE.Keys){
                    String sValue = slDE[sKey];
                    if (!sValue.Equals("")){
                        // Keys are compared upper-cased, so "Save" and "SAVE" end up as one entry
                        // SAVE. The one read last in SortedList order wins.
                        if (!htDE.ContainsKey(sKey.ToUpper())){
                            htDE.Add(sKey.ToUpper(), sValue);
                        }
                        else{
                            htDE[sKey.ToUpper()] = sValue;
                        }
                    }
                }
                Sprache spDE = new Sprache("Deutsch", "de-DE", htDE);
                clsGlobaleSprache.Sprachen.add("Deutsch", spDE);

                //--- Sprache Englisch ---
                List<String> cfgLinesListEn = new List<String>();
                Stream streamEn = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZenraVo.Sprachen.en.lang");
                StreamReader srEn = new StreamReader(streamEn, System.Text.Encoding.Default);
                while (!srEn.EndOfStream)
                    cfgLinesListEn.Add(srEn.ReadLine().TrimEnd());
                srEn.Close();
                // A fresh Hashtable is created, so the Deutsch entry keeps its own table and
                // English does not write into it.
                htDE = new Hashtable();
                CfgFile mycfgLanguageEn = new CfgFile(cfgLinesListEn);
                SortedList<String, String> slDEEn = mycfgLanguageEn.getCaption("VALUES");
                foreach (String sKey in slDEEn.Keys){
                    String sValue = slDEEn[sKey];
                    if (!sValue.Equals("")){
                        if (!htDE.ContainsKey(sKey.ToUpper())){
                            htDE.Add(sKey.ToUpper(), sValue);
                        }
                        else{
                            htDE[sKey.ToUpper()] = sValue;
                        }
                    }
                }
                Sprache spDEEn = new Sprache("English", "en-US", htDE);
                clsGlobaleSprache.Sprachen.add("English", spDEEn);

                //--- Externe Dateien ---
                if (Directory.Exists(strPath + "\\Languages")){
                    string[] files = Directory.GetFiles(strPath + "\\Languages", "*.lang");
                    foreach (String fileLang in files){
                        htDE = null;
                        CfgFile cfgLanguage = new CfgFile(fileLang);
                        if (cfgLanguage.getAllCaptions().Count > 0){
                            htDE = new Hashtable();
                        }
                        String sLangName = cfgLanguage.getValue("LANGUAGE", "NAME", false);
                        String sCultureCode = cfgLanguage.getValue("LANGUAGE", "CULTURECODE", false);
                        // An external file whose LANGUAGE NAME matches a language already
                        // registered reuses that language's table. Its values are then added or
                        // overwrite, so a file named "Deutsch" can replace single built-in texts.
                        if (clsGlobaleSprache.Sprachen.contains(sLangName)){
                            Sprache spOld = clsGlobaleSprache.Sprachen.get(sLangName);
                            htDE = (Hashtable)spOld._htValues;
                            clsGlobaleSprache.Sprachen.remove(sLangName);
                        }
                        SortedList<String, String> slDE2 = cfgLanguage.getCaption("VALUES");
                        foreach (String sKey in slDE2.Keys){
                            String sValue = slDE2[sKey];
                            if (!sValue.Equals("")){
                                if (!htDE.ContainsKey(sKey.ToUpper())){
                                    htDE.Add(sKey.ToUpper(), sValue);
                                }
                                else{
                                    htDE[sKey.ToUpper()] = sValue;
                                }
                            }
                        }
                        Sprache sp = new Sprache(sLangName, sCultureCode, htDE);
                        // A file without a LANGUAGE NAME is parsed but not registered.
                        if (!sLangName.Equals(String.Empty)){
                            clsGlobaleSprache.Sprachen.add(sLangName, sp);
                        }
                    }
                }
            }
            catch (Exception){
            }
        }

        #endregion
    }
}
