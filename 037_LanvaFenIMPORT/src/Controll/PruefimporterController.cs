/*
 * Imports inspection results from a CSV file into the database, using a chosen mapping definition
 * to find the values in the file. ImportFile first checks that every inspection definition,
 * inventory number and inspector in the file is known, asking for an inspector in a dialog when
 * none is mapped, and it stops with a message before any database write when a check fails. It
 * then opens an import, inserts one inspection per block of rows and one value per inspection
 * step, and finally calls EndImport(true), or EndImport(false) on an abort or exception. The other
 * public methods load file previews, mapping definitions and definition lists into the shared
 * model and call notifyObserver so views can refresh. The model, with its Path and
 * MappingDefinition, must be set before any of these calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Mapping;
using LanvaFen.IMPORT.Model;
using LanvaFen.IMPORT.BLL.Mapping;
using LanvaFen.IMPORT.BLL.logic;
using LanvaFen.BLL;
using Microsoft.Win32;
using ZenraVo.DAL;
using System.Data.SqlClient;
using LanvaFen.IMPORT.UserControll.Wizard;
using System.Data;
using ZenraVo.BLL;
using LanvaFen.IMPORT.BLL;
using System.Configuration;
using System.Reflection;
using System.Globalization;

namespace LanvaFen.IMPORT.Controll
{

    class PruefimporterController : IPruefimporterController
    {
        /// <summary>
        /// Shared state for views and controller: all methods read from it and write their results
        /// into it.
        /// </summary>
        private IPruefimporterModel _model;
        /// <summary>
        /// Built on the first read of the MappingCalculator property from the model's mapping
        /// definition at that moment, and kept afterwards, so a later change of MappingDefinition
        /// does not reach it.
        /// </summary>
        private MappingCalculator _calculator;
        /// <summary>
        /// Filled only by ReadAppConfigSettings; Dictionary.Add throws ArgumentException when the
        /// same key is read a second time.
        /// </summary>
        private Dictionary<String, Boolean> jaNeinAusdrueckeMap = new Dictionary<string, bool>();

        public PruefimporterController(IPruefimporterModel pModel)
        {
            _model = pModel;
        }

        /// <summary>
        /// Leaves _model null, so Model must be assigned before any other member is used.
        /// </summary>
        public PruefimporterController()
        {
        }

        #region IFileController Member
        public IPruefimporterModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        /// <summary>
        /// Returns true only when every block and every step value was inserted; each failed check
        /// returns false, and every return after BeginnImport first calls EndImport.
        /// </summary>
        public Boolean ImportFile()
        {

            Dictionary<string, int> inventarIDMap = null;
            Dictionary<string, int> prueferMap = null;
            // Maps a definition description to its database ID; a description that is not in it
            // gives ID 0 through TryGetValue below.
            Dictionary<string, int> definitionMap = _model.PruefdefinitionenBeschreibungDB;

            try
            {
               
                // Delimiter and header flag come from the chosen mapping definition, so a wrong
                // template usually shows up as a null map below.
                ReadCSV read = new ReadCSV(_model.Path, _model.MappingDefinition.Trenner, _model.MappingDefinition.HasHeader);


                #region vereinfachen und akzeptieren

                this._model.TableFile = read.read();


                // Keys are the distinct texts found in cells flagged PRUEFDEFINITION; null means
                // those cells could not be located, so the template does not fit the file.
                Dictionary<String, Point> map = _calculator.SucheEigenschaftWertByCodeFlagFile(_model.TableFile, "PRUEFDEFINITION");

                if (map == null)
                {
                    MessageBox.Show("Importvorgang wird abgebrochen!\nÜberprüfen Sie bitte ob die Schablone zur Datei passt.\n");
                    return false;
                }

              
                _model.PruefdefinitionenBeschreibungFile = new List<String>(map.Keys);

               
                _model.PfuefDefinitionCollectionDB = GlobalData.PruefimporterDB.GetPruefDefinition(_model.PruefdefinitionenBeschreibungFile.ToArray(),_model.PruefdefinitionenBeschreibungDB);
                _model.MappingPruefDefinitionenBeschreibungDB = GlobalData.PruefimporterDB.GetMappingPruefdefinition(_model.MappingDefinition.ID);

                // Used only as a set for fast lookup; Add throws if the template's list names a
                // definition twice.
                Dictionary<string, string> alleMoeglichenPruefdefinitionenDB = new Dictionary<string, string>();
                foreach (String pruefdef in _model.MappingPruefDefinitionenBeschreibungDB)
                    alleMoeglichenPruefdefinitionenDB.Add(pruefdef, pruefdef);

                List<String> toMapPruefdefinition = new List<String>();
                foreach (String pruefdefFile in _model.PruefdefinitionenBeschreibungFile)
                {
                    // Every definition named in the file must belong to the template, and the
                    // first unknown one aborts before any write.
                    if (!alleMoeglichenPruefdefinitionenDB.ContainsKey(pruefdefFile))
                    {
                        DialogResult answer = MessageBox.Show(String.Format("Importvorgang wird abgebrochen!\nDie Prüfdefinition {0} ist der Schablone nicht bekannt.", pruefdefFile), "Fehlermeldung", MessageBoxButtons.OK);
                        return false;
                    }
                }
                //Search for InventarNummer and create Map(K:NUMMER-> V:ID)

                Dictionary<String, Point> inventarNummerMap = MappingCalculator.SucheEigenschaftWertByCodeFlagFile(_model.TableFile, "INVENTARNUMMER");
                // Keyed by the number the database returns for each file number, so the
                // INVENTARNUMMER lookup in the loop finds the ID.
                inventarIDMap = new Dictionary<String, int>();
                foreach (String inventarNeu in inventarNummerMap.Keys)
                {
                    Inventar inventar = GlobalData._inventarDB.getInventar(inventarNeu);
                    if (inventar == null)
                    {
                        MessageBox.Show(String.Format("Importvorgang abgebrochen!\nDie Inventarnummer {0} ist nicht bekannt.", inventarNeu));
                        return false;
                    }
                    inventarIDMap.Add(inventar.Nummer, inventar.ID);
                }

                // The pair 0 and true means inspectors are read from the file; the dialog branch
                // sets a chosen ID and false.
                Int32 gewaehlterPrueferID = 0;
                Boolean existBenutzer = true;
                //Search for Prüfer and create Map(K:NAME-> V:ID)
                if (_model.MappingDefinition.GetZelleByCodeFlag("PRUEFER") != null)
                {
                    Dictionary<String, Point> prueferNameMap = MappingCalculator.SucheEigenschaftWertByCodeFlagFile(_model.TableFile, "PRUEFER");
                    prueferMap = GlobalData.PruefimporterDB.ExistsBenutzer(prueferNameMap.Keys);
                    // ExistsBenutzer returns only the names it found, so a lower count means at
                    // least one inspector name is unknown.
                    if (prueferNameMap.Count != prueferMap.Count)
                    {
                        MessageBox.Show(String.Format("Importvorgang abgebrochen!\nEinige Benutzer sind nicht bekannt."));
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Es wurde kein Prüfer gemappt, daher müssen Sie ein Prüfer auswählen");
                    // A return of 0 from GetUserID is treated as no selection and ends the import.
                    BenutzerSuche user = new BenutzerSuche();
                    user.ShowDialog();
                    gewaehlterPrueferID = user.GetUserID();
                    existBenutzer = false;

                    if (gewaehlterPrueferID == 0)
                    {

                        MessageBox.Show("Import wurde abgebrochen!\nEs wurde kein Prüfer ausgewählt.");
                        return false;
                    }
                }
                #endregion

                #region Import
                #region Importbeginn

                // Must run before InsertNewImport; each exit from here on ends with EndImport,
                // true only after the last block.
                GlobalData.PruefimporterDB.BeginnImport();
                //Insert in [IMPORT] to get key
                int importKey = GlobalData.PruefimporterDB.InsertNewImport(_model.MappingDefinition.ID, GlobalData.CurrentUser.ID);
                #endregion

                //START For-Schleife
                for (int i = 0; i < _model.TableFile.Rows.Count; i = i + _model.MappingDefinition.Groesse.Y + _model.MappingDefinition.StartKoordinate.Y)
                {

                    ////Calculate Zellen  

                    _calculator.GetPruefungAtPoint(_model.TableFile, i);
                    #region lokaleVariablen
                    // Each loop pass handles one inspection block, and i grows by Groesse.Y plus
                    // StartKoordinate.Y; with 5 and 2, blocks start at rows 0, 7 and 14.
                    DataAccessParameterCollection prueffungParms = new DataAccessParameterCollection();
                    DateTime? pruefDatum = null;
                    string datumZeitText = "";
                    // Stays "import" unless the block has a BEMERKUNG cell; the as cast gives null
                    // when that cell's value is not a string.
                    string bemerkung = "import";
                    // Set only by a PRUEFDEFINITION cell; a block without one leaves it null, and
                    // the step loop then throws into the catch below.
                    List<Zelle> pruefschrittZellen = null;
                    Int32 benutzerID = 0;
                    #endregion


                    //Import beginnt hier    

                    if (importKey == -1)
                    {
                        // -1 from InsertNewImport means no import record exists; with an empty
                        // table the loop never runs and the import ends with EndImport(true).
                        MessageBox.Show("Import Vorgang wurde abgebrochen");
                        GlobalData.PruefimporterDB.EndImport(false);
                        return false;
                    }


                    // The cells GetPruefungAtPoint found for this block; their order matters for
                    // the date text assembled below.
                    foreach (Zelle currentZelle in _calculator.GefundenZellenAktuellePruefung)
                    {
                        switch (currentZelle.CodeFlag)
                        {
                            #region Parameter_konstruiren
                            case "PRUEFER":
                                // TryGetValue leaves benutzerID at 0 when the name is not in
                                // prueferMap, so 0 is then passed as the parameter.
                                prueferMap.TryGetValue(Convert.ToString(currentZelle.Value), out benutzerID);
                                prueffungParms.Add(currentZelle.Parameter, benutzerID, currentZelle.SqlType);
                                break;
                            // Every number was checked against the database before the import, so
                            // the lookup here finds an ID.
                            case "INVENTARNUMMER":
                                Int32 invMappedID;
                                inventarIDMap.TryGetValue(Convert.ToString(currentZelle.Value), out invMappedID);
                                prueffungParms.Add(currentZelle.Parameter, invMappedID, currentZelle.SqlType);
                                break;
                            // The step cells are taken here, so a block's steps belong to the
                            // definition cell of that block.
                            case "PRUEFDEFINITION":
                                Int32 DefID;
                                definitionMap.TryGetValue(Convert.ToString(currentZelle.Value), out DefID);
                                pruefschrittZellen = _calculator.GefundenPruefschritteZellenAktuellePruefung;
                                prueffungParms.Add(currentZelle.Parameter, DefID, currentZelle.SqlType);
                                break;
                            // DATUMZEIT replaces the text gathered so far, PRUEFDATUM puts itself
                            // in front and PRUEFUHRZEIT adds itself at the end; date D then time T
                            // gives "D T".
                            case "DATUMZEIT":
                                datumZeitText = Convert.ToString(currentZelle.Value);
                                break;
                            case "PRUEFDATUM":
                                datumZeitText = (currentZelle.Value + " " + datumZeitText);
                                break;
                            case "PRUEFUHRZEIT":
                                datumZeitText = (datumZeitText + " " + currentZelle.Value);
                                break;
                            case "BEMERKUNG":
                                bemerkung = currentZelle.Value as String;
                                break;
                            #endregion
                        }

                    }

                    //Wenn benutzer nicht in Datei existiert 
                    if (!existBenutzer)
                    {

                        //Überbeschreibung der BenutzerID
                        prueffungParms.Add("@BenutzerID", gewaehlterPrueferID, SqlDbType.Int);
                    }

                    // When no date cell gave a value, no date is set. Convert.ToDateTime parses
                    // with the current culture, and a text
                    // it cannot read throws into the catch below.
                    pruefDatum = datumZeitText.Equals("") ? (DateTime?)null : Convert.ToDateTime(datumZeitText);
                    // Without any date cell the parameter is left out, and the insert runs without
                    // a date.
                    if (pruefDatum != null)
                    {
                        //Parameter add
                        prueffungParms.Add("@Pruefdatum",
                                            pruefDatum.Value   ,
                                            SqlDbType.DateTime);
                    }



                    //START INSERT NEW PRUEFUNG
                    Int32 holePruefungID = GlobalData.PruefimporterDB.InsertImportPruefung(prueffungParms, importKey);

                    // -1 means no inspection row was created; the message points to a file that
                    // was already imported.
                    if (holePruefungID == -1)
                    {
                        GlobalData.PruefimporterDB.EndImport(false);
                        MessageBox.Show(
                            "Importvorgang wird abgebrochen!\nEs konnte keine neue Pruefung erstellt werden\n\"Vergewissern Sie sich bitte das die Datei nicht schon vorher importiert wurde."
                        );
                        GlobalData.PruefimporterDB.EndImport(false);
                        return false;
                    }

                    //  Pruefung INSERT - END

                    Boolean passed = true;
                    // One collection reused for every step; it is cleared after each insert so
                    // parameters from the last step do not carry over.
                    DataAccessParameterCollection pruefWertParams = new DataAccessParameterCollection();
                    foreach (Zelle currentPruefschrittZelle in pruefschrittZellen)
                    {

                        // Convert.ToString of a null value gives an empty string, which both
                        // checks then treat as missing.
                        String value = Convert.ToString(currentPruefschrittZelle.Value).Trim();
                        //Check wert gegen die Definition 
                        Boolean valid = checkValue(value, currentPruefschrittZelle.Pruefschritt);
                        
                        // A step that fails its limits does not stop the import; it only marks the
                        // inspection as not passed. A value of the wrong form (valid false) aborts
                        // the whole import.
                        Boolean wertOk = checkValueOK(value, currentPruefschrittZelle.Pruefschritt);
                        
                        if (!wertOk)
                            passed = false;

                        // A Boolean step value is stored as the text of a Boolean, "True" or "False".
                        // Only the listed yes words give "True", and any other word gives "False".
                        String kleinWert = value.ToLower();
                        Boolean wert = false;
                        if (kleinWert.Equals("false") || kleinWert.Equals("nein") || kleinWert.Equals("fehlgeschlagen") || kleinWert.Equals("nicht bestanden") || kleinWert.Equals("no"))
                            wert = false;
                        else if (kleinWert.Equals("true") || kleinWert.Equals("ja") || kleinWert.Equals("bestanden") || kleinWert.Equals("akzeptiert") || kleinWert.Equals("yes"))
                            wert = true;
                        else
                            wert = false;

                        // Only Boolean steps (type 0) are rewritten, so "Ja" is stored as "True";
                        // counter and measurement values are stored as trimmed text.
                        if (currentPruefschrittZelle.Pruefschritt.FeldDefinitionenID == 0)
                            value = wert.ToString();

                        currentPruefschrittZelle.Value = value;

                        // checkValue already rejected unknown words, so only accepted texts reach
                        // the insert.
                        if (valid)
                        {
                            // schritt parameter
                            pruefWertParams.Add("@SCHRITTID", currentPruefschrittZelle.PruefschrittID, SqlDbType.Int);
                            pruefWertParams.Add("@WERT", currentPruefschrittZelle.Value, SqlDbType.VarChar);
                            pruefWertParams.Add("@PRUEFUNGSID", holePruefungID, SqlDbType.Int);
                            // gewaehlterPrueferID stays 0 when inspectors come from the file, so this parameter
                            // holds the chosen user only in the dialog case.
                            pruefWertParams.Add("@BENUTZERID", gewaehlterPrueferID, SqlDbType.Int);
                            pruefWertParams.Add("@BEMERKUNGEN", bemerkung, SqlDbType.VarChar);

                            // valid now holds the insert result rather than the format check.
                            valid = GlobalData.PruefimporterDB.InsertImportPruefWert(pruefWertParams);
                            if (!valid)
                            {
                                GlobalData.PruefimporterDB.EndImport(false);
                                MessageBox.Show("Importvorgang wird abgebrochen!");
                                return false;
                            }
                        }
                        else
                        {
                           
                            GlobalData.PruefimporterDB.EndImport(false);
                            MessageBox.Show("Importvorgang wird abgebrochen!");
                            return false;

                        }

                        pruefWertParams.Clear();
                    }

                    prueffungParms.Clear();

                    if (!passed)
                    {
                        // Runs once per inspection when at least one step value failed
                        // checkValueOK.
                        GlobalData.PruefimporterDB.UpdatePruefstatus(holePruefungID);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from reading, parsing or database calls ends here;
                // EndImport(false) runs even if the failure came before BeginnImport, and the
                // exception is wrapped in GarbeRa and passed to its handler.
                GlobalData.PruefimporterDB.EndImport(false);
                GarbeRa.GarbeRa excep = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                excep.Data.Add("Pruefung Import", null);
                new GarbeRa.GarbeRaHandler().Handle(excep); 
                
                return false;
            }
             
            // Reached only when every block was written.
            GlobalData.PruefimporterDB.EndImport(true);
            return true;
        }


        /// <summary>
        /// Checks only whether the value has the form the step type needs, not whether it meets the
        /// step's limits. Type 0 accepts ten yes or no words in any case, type 1 any non-empty
        /// text, and type 2 decimal text; any other type needs only non-empty text.
        /// </summary>
        private Boolean checkValue(String value, PruefDefinitionSchritt schritt)
        {
            Boolean valid = true; ;

            // Types 0 and 2 overwrite this result, so for them the empty check alone does not
            // decide.
            valid = value != null && !"".Equals(value);

            switch (schritt.FeldDefinitionenID)
            {
                //PruefBoolean
                case 0:
                    try
                    {
                        String kleinWert = value.ToLower();
                        if (kleinWert.Equals("false") || kleinWert.Equals("nein") || kleinWert.Equals("fehlgeschlagen") || kleinWert.Equals("nicht bestanden") || kleinWert.Equals("no"))
                            valid = true;
                        else if (kleinWert.Equals("true") || kleinWert.Equals("ja") || kleinWert.Equals("bestanden") || kleinWert.Equals("akzeptiert") || kleinWert.Equals("yes"))
                            valid = true;
                        else
                            valid = false;
                    }
                    catch (FormatException e)
                    {
                        valid = false;
                    }
                    break;
                //PruefZaehler
                case 1:
                    // hier ist nichts zum Checken
                    break;
                //PruefMesswert
                case 2:
                    //  Dezimalzahl
                    System.Text.RegularExpressions.Regex regExVerify = new System.Text.RegularExpressions.Regex(@"^[0-9]*((,|\.)[0-9]+)?$");
                    // Digits with an optional comma or dot followed by digits: "12,5" and ",5"
                    // match, "12." and "-3" do not, and an empty string also matches.
                    valid = regExVerify.IsMatch(value);
                    break;
            }

            return valid;

        }

        
        /// <summary>
        /// Decides whether a value passes its step. For type 0, unknown words fail and a no word
        /// fails a required step but passes an optional one. For type 1, a required step needs
        /// text, and an optional step always passes. For type 2, a required step must lie between
        /// minWert and maxWert inclusive; with 10 and 20, "12,5" passes and "25" fails.
        /// </summary>
        private Boolean checkValueOK(String value, PruefDefinitionSchritt schritt)
        {
            Boolean valid = true;
            // For step types other than 0, 1 and 2 this non-empty check is the whole result.
            valid = value != null && !"".Equals(value);            

            switch (schritt.FeldDefinitionenID)
            {
                //PruefBoolean
                case 0:
                    try
                    {
                        bool val = false;
                        String kleinWert = value.ToLower();
                        if (kleinWert.Equals("false") || kleinWert.Equals("nein") || kleinWert.Equals("fehlgeschlagen") || kleinWert.Equals("nicht bestanden") || kleinWert.Equals("no"))
                            val = false;
                        else if (kleinWert.Equals("true") || kleinWert.Equals("ja") || kleinWert.Equals("bestanden") || kleinWert.Equals("akzeptiert") || kleinWert.Equals("yes"))
                            val = true;
                        else
                        {
                            valid = false;
                            // Leaves the switch at once with false, so the Optional checks below
                            // are skipped.
                            break;
                        }

                        if (val)
                        {
                            // valid is already true here from the non-empty check, so a yes word
                            // passes whether or not the step is optional.
                            if (!schritt.Optional)
                            {
                                valid = true;
                            }
                        }
                        else
                        {
                            // On an optional step a no word keeps valid true, so it does not mark
                            // the inspection as failed.
                            if (!schritt.Optional)
                            {
                                valid = false;
                            }
                        }
                    }
                    catch (FormatException e)
                    {
                        valid = false;
                    }
                    break;
                //PruefZaehler
                case 1:
                    if (!schritt.Optional)
                    {
                        if (!String.IsNullOrEmpty(value))
                            valid = true;
                        else
                            valid = false;
                    }
                    else
                    {
                        valid = true;
                    }
                    break;
                //PruefMesswert
                case 2:
                    //  Dezimalzahl
                    System.Text.RegularExpressions.Regex regExVerify = new System.Text.RegularExpressions.Regex(@"^[0-9]*((,|\.)[0-9]+)?$");
                    // The empty string matches the pattern, so an empty required value is rejected
                    // only by the range test below.
                    valid = regExVerify.IsMatch(value);                    
                    if (valid)
                    {
                        if (!schritt.Optional)
                        {
                            // The comma is replaced with a dot so "12,5" parses as 12.5 under the
                            // invariant culture.
                            if (!String.IsNullOrEmpty(value) && schritt.minWert <= Convert.ToDouble(value.Replace(',', '.'), CultureInfo.InvariantCulture) && schritt.maxWert >= Convert.ToDouble(value.Replace(',', '.'), CultureInfo.InvariantCulture))
                                valid = true;
                            else
                                valid = false;
                        }
                        else
                        {
                            valid = true;
                        }
                    }                    
                    break;
            }

            return valid;

        }
        #endregion
        
        #region InsertMappingDefinition
        public void InsertNewMappingDefDB(MappingDefinition def)
        {
            // The ID returned by the insert is written back into the same definition object.
            def.ID = GlobalData.PruefimporterDB.InsertNewMappingDefinition(def);
        }

        #endregion

        #region Read from DB
        public void GetZellenMappingDefinitionDB(MappingDefinition def)
        {
            // The model is cleared first so cells from a previous definition do not mix with the
            // ones loaded into def.
            _model.Clear();
            //Read allValue from DB as a Zelle
            GlobalData.PruefimporterDB.GetDefinitionZellen(def);
        }

        public void ReadVorschauFile(MappingDefinition def)
        {
            ReadCSV read = new ReadCSV(_model.Path, def.Trenner, def.HasHeader);
            String[] zeilen = File.ReadAllLines(_model.Path, Encoding.Default);
            // Only the first Groesse.Y plus StartKoordinate.Y lines are parsed, one block; 5 and 2
            // give a 7-line preview. The file is read with the system's default encoding.
            _model.TableFile = read.ReadAnfangBis(def.Groesse.Y + def.StartKoordinate.Y, zeilen);
        }
        public void GetMappingdefinitionenDB()
        {
            // Observers are notified so lists of definitions can refresh.
            _model.AlleVorhandeneMappingDefinition = GlobalData.PruefimporterDB.GetAllMappingDefinitionen();
            _model.notifyObserver();
        }

        #endregion

        #region CalculateAttributFile
        public MappingCalculator MappingCalculator
        {
            get
            {

                if (_calculator == null)
                    _calculator = new MappingCalculator(this.Model.MappingDefinition);

                return _calculator;
            }
        }

        /// <summary>
        /// Read all values of Pruefdefinition im File with CodeFlag(PRUEFDEFINITION)
        /// </summary>
        public void ReadPruefDefinitionFile()
        {
            MappingDefinition m = _model.MappingDefinition;

            // Needs TableFile already loaded, by UpdateFileAttribut or ReadVorschauFile.
            this._model.PruefdefinitionFuerPruefschrittZuweisung = this.MappingCalculator.SearchPruefdefinitionFile(_model.TableFile, "PRUEFDEFINITION");
            this._model.PruefdefinitionenBeschreibungFile = this.MappingCalculator.GefundenePruefdefinitionen;

            _model.PfuefDefinitionCollectionDB = GlobalData.PruefimporterDB.GetPruefDefinition(_model.PruefdefinitionenBeschreibungFile.ToArray(), _model.PruefdefinitionenBeschreibungDB);
            _model.notifyObserver();
        }
        #endregion

        #region Funktionen
        public void MappingFile()
        {
        }
        /// <summary>
        /// Re-reads the whole file whenever delimiter or header setting change, replacing the
        /// earlier table.
        /// </summary>
        public void UpdateFileAttribut(Char delimiter, Boolean hasHeader)
        {
            ReadCSV read = new ReadCSV(_model.Path, delimiter, hasHeader);
            _model.TableFile = read.read();
            _model.notifyObserver();
        }
        #endregion
        #endregion 

        #region Eigene Methoden
        /// <summary>
        /// Looks up a key in the .config file next to the executing assembly and returns true only
        /// when the key exists. The Boolean result goes to valueMap and is cached in
        /// jaNeinAusdrueckeMap.
        /// </summary>
        private Boolean ReadAppConfigSettings(String value , out bool valueMap)
        {
            valueMap = false;

            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
            Assembly objAssembly = Assembly.GetExecutingAssembly();
            configFile.ExeConfigFilename = objAssembly.Location + ".config";

            Configuration appConfig = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            Boolean operationSuccsed = false;
            KeyValueConfigurationCollection appSettingsKeyValueCollection = appConfig.AppSettings.Settings;
            bool hasKey = new List<object>(appSettingsKeyValueCollection.AllKeys).Contains(value);


            String wertText = "";
            if (hasKey)
            {
                wertText = appSettingsKeyValueCollection[value].Value;
                // TryParse sets valueMap to false for any text other than "true" or "false" in any
                // case, so "ja" reads as false.
                bool.TryParse(wertText, out valueMap);
                jaNeinAusdrueckeMap.Add(value, valueMap);
                operationSuccsed = true;
            }
            else
            {
                // A missing key only shows a message; valueMap stays false and nothing is cached.
                MessageBox.Show(String.Format("Der Ausdruck \"{0}\" ist nicht bekannt. Fügen Sie bitte diesen Ausdruck hinzu.", value));
                operationSuccsed =  false;
            }

            return operationSuccsed;
        }
        #endregion

    }
}
