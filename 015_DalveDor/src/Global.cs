/*
 * Holds the plugin's shared static state (host, database access, user rights, configuration,
 * cost-centre lists, colours and status texts) and the helpers that load and store it. Rights and
 * configuration live in the database as XML strings: GetRechte and GetKonfiguration read them
 * through DB, deserialize them, or create all-empty defaults and write those back.
 * GetKonfiguration also rebuilds the VAT rate table from the loaded values. FilterKostenstellen
 * narrows Kostenstellen to the IDs listed in KostenstellenBestellwesenrelevant. Host and DB must
 * be assigned before any of these helpers or ResourceManagerService are used, and Kostenstellen
 * before filtering.
 */
using System;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using ZenraVo.DAL;
using ZenraVo.BLL;
using DalveDor.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace DalveDor
{
    public class Global
    {
        #region PluginHandling

        /// <summary>
        /// Cache for ResourceManagerService, filled on first access.
        /// </summary>
        private static HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService;
        //Code
        public static string CodeKey;
        public static ZenraVo.DAL.DataAccessSQLClient DAL;
        //Rechte und Benutzer
        public static ZenraVo.BLL.Rights UserRights;
        //Standorte
        public static ZenraVo.BLL.StandortDefinitionCollection StandortDefinitionen;
        //Warengruppen
        public static ZenraVo.BLL.WarengruppeDictionary Warengruppen;
        //Kostenstellen
        public static ZenraVo.BLL.KostenstelleDictionary Kostenstellen;

        /// <summary>
        /// Every read and write of rights and configuration goes through this object, so it must be
        /// set before GetRechte, GetKonfiguration or SaveKonfiguration run.
        /// </summary>
        public static clsDatenbank DB;
        /// <summary>
        /// Supplies the service container for ResourceManagerService and the tab creation used by
        /// createContent.
        /// </summary>
        public static ZenraVo.ITF.IPluginHost Host;
        //Formatvorlage aus Inventarmodul
        public static ZenraVo.CTR.Feldformat Feldformat = null;

        public static int BenutzerID;
        public static string BenutzerTelefonnummer;
        public static XMLRechte.Rechte Rechte;
        //String mit den WG-IDs (von-bis) welche der Einkäufer sehen darf
        public static string WarengruppenIDsBerechtigt = "";
        //Zum Filtern der Kostenstellen
        public static KostenstelleDictionary KostenstellenGefiltert = new KostenstelleDictionary();
        /// <summary>
        /// IDs separated by commas or semicolons, with spaces allowed, e.g. "12, 15;20";
        /// FilterKostenstellen parses this.
        /// </summary>
        public static string KostenstellenBestellwesenrelevant = "";
        //ID vom Standort der Wareneingang
        public static string WareneingansstandortID = "";

        public static XMLKonfiguration.Konfiguration Konfiguration;


        //Selektionsfarben
        public static Color ColorSelection_1 = Color.White;
        //Selektionsfarben
        public static Color ColorSelection_2 = Color.White;
        //Basisfarbe
        public static Color ColorBase = Color.White;

        //Text für rote / grüne Schriftfarbe bei bestellt
        public static String SAPOk = "SAP Status abgeschlossen";
        public static String SAPWartend = "SAP Status wartend";
        public static String SAPFehler = "SAP Status Fehler";
        public static String SAPSenden = "An SAP übertragen";

        /// <summary>
        /// Looks the service up on the host on first use. Only a non-null result is kept, so a null
        /// lookup is repeated on the next access.
        /// </summary>
        public static HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
        {
            get
            {
                if (_resourceManagerService == null)
                    _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
                return _resourceManagerService;
            }
        }

        //Welche Form? Form mit Neuanlage oder Bearbeitung starten
        public enum Formtyp
        {
            Neu = 0,
            Bearbeiten = 1
        }

        //Bestellungen von eigenenen / fremden Kostenst.
        public enum Bestelltyp
        {
            Eigene = 0,
            Fremde = 1
        }
        #endregion

        /// <summary>
        /// Rebuilt by GetKonfiguration with rows ID 0 (no VAT), 1 (reduced) and 2 (normal).
        /// </summary>
        public static DataTable dtMwStSaetze = new DataTable();

        /// <summary>
        /// Single shared wait form, created when the class is first used.
        /// </summary>
        public static ZenraVo.CTR.frmWait frmWait = new ZenraVo.CTR.frmWait();

        /// <summary>
        /// With a null or empty list nothing changes. With a whitespace-only list,
        /// KostenstellenGefiltert becomes the same dictionary object as Kostenstellen, not a copy.
        /// Otherwise matching entries are added to whatever KostenstellenGefiltert already holds,
        /// without clearing it first.
        /// </summary>
        public static void FilterKostenstellen()
        {
            if (!string.IsNullOrEmpty(Global.KostenstellenBestellwesenrelevant))
            {
                if (!Global.KostenstellenBestellwesenrelevant.Trim().Equals(""))
                {
                    // Example: "12, x;;15" becomes "12;x;;15" and splits into "12", "x", "" and
                    // "15". The empty piece is skipped, "x" fails conversion, and 12 and 15 are
                    // added if they exist. Only spaces are removed here, not tabs.
                    string[] kostenStArray = Global.KostenstellenBestellwesenrelevant.Replace(" ", "").Replace(",", ";").Split(';');
                    if (kostenStArray.Length > 0)
                    {
                        foreach (string ID in kostenStArray)
                        {
                            if (ID == null || ID.Equals("")) continue;
                            try
                            {
                                // Non-numeric or out-of-range pieces throw here, and the catch
                                // skips them. IDs not found in Kostenstellen are ignored.
                                int iID = Convert.ToInt32(ID);
                                if (Kostenstellen.Contains(iID)) KostenstellenGefiltert.Add(Kostenstellen[iID].ID, Kostenstellen[iID]);
                            }
                            catch
                            {
                                continue;
                            }
                        }
                    }
                }
                else KostenstellenGefiltert = Kostenstellen;
            }
        }


        #region XML-Rechte

        /// <summary>
        /// If stored rights exist, they are deserialized; unreadable XML gives all-false rights
        /// that are not written back. For a user with nothing stored, all-false rights with an
        /// empty buyer group are created and inserted, so the next call finds them. That branch
        /// leaves EDITPOSITIONEN and SETSTATUS at whatever the Rechte constructor gives.
        /// </summary>
        public static XMLRechte.Rechte GetRechte(object actBenutzerID)
        {
            XMLRechte.Rechte newRechte = new XMLRechte.Rechte();
            string sRechte = DB.GetBenutzerRechte(actBenutzerID);

            if (sRechte != null && sRechte.Length > 0)
            {
                //Rechte Deserialisieren
                newRechte = DeserializeRechte(sRechte);
            }
            else
            {
                //Neuer Benutzer, neues Rechte-XML erzeugen/speichern
                newRechte.CANCELALL = false;
                newRechte.CANCELOWN = false;
                newRechte.DELETE = false;
                newRechte.DENYOTHER = false;
                newRechte.EDITALL = false;
                newRechte.EDITKREDITOR = false;
                newRechte.ORDER = false;
                newRechte.READOTHER = false;
                newRechte.SENDTOSAP = false;
                newRechte.EINKAEUFERGRUPPE = "";

                //Die Rechte serialisieren und in die DB schreiben
                string tempRechte = SerializeRechte(newRechte);
                DB.InsertBenutzerRechte(actBenutzerID, tempRechte);
            }
            return newRechte;
        }

        //Inhalt-Fenster und Toolbar anzeigen
        public static void createContent(DockContent pContent, Boolean pVisible)
        {
            // Hands the content to the host, which opens it as a tab.
            Host.newTab(pContent, pVisible);
        }
        #endregion

        #region XML-Konfiguration

        /// <summary>
        /// Loads the configuration into Konfiguration, or creates defaults with empty address
        /// fields, 19 % normal and 7 % reduced VAT, SAP off, and saves them. Either way the VAT
        /// table is rebuilt afterwards. With the defaults it ends up holding (0, 0), (1, 7) and (2,
        /// 19).
        /// </summary>
        public static void GetKonfiguration()
        {
            string tempKonfig = DB.GetKonfiguration();
            if (tempKonfig != null && tempKonfig.Length > 0)
            {
                //Konfiguration Deserialisieren
                DeserializeKonfiguration(tempKonfig);
            }
            else
            {
                //Noch keine Konfiguration vorhanden
                //Dummykonfiguration erzeugen
                Konfiguration = new XMLKonfiguration.Konfiguration();
                Konfiguration.Firma = "";
                Konfiguration.Abteilung = "";
                Konfiguration.Strasse = "";
                Konfiguration.PLZ = "";
                Konfiguration.Ort = "";
                Konfiguration.Telefon = "";
                Konfiguration.Telefax = "";
                Konfiguration.Email = "";
                Konfiguration.Website = "";
                Konfiguration.MwStNormal = 19.00m;
                Konfiguration.MwStReduziert = 7.00m;
                Konfiguration.SAPaktiv = false;

                //Dummy in der DB speichern
                SaveKonfiguration();
            }

            // A new table object is assigned, so anything still holding the previous reference
            // keeps the old rows.
            dtMwStSaetze = new System.Data.DataTable();
            dtMwStSaetze.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dtMwStSaetze.Columns.Add("MwSt", System.Type.GetType("System.Decimal"));
            DataRow drOhneMwSt = dtMwStSaetze.NewRow();
            drOhneMwSt["ID"] = 0;
            drOhneMwSt["MwSt"] = "0,00";
            DataRow drReduziert = dtMwStSaetze.NewRow();
            drReduziert["ID"] = 1;
            drReduziert["MwSt"] = Konfiguration.MwStReduziert;
            DataRow drNormal = dtMwStSaetze.NewRow();
            drNormal["ID"] = 2;
            drNormal["MwSt"] = Konfiguration.MwStNormal;
            dtMwStSaetze.Rows.Add(drOhneMwSt);
            dtMwStSaetze.Rows.Add(drReduziert);
            dtMwStSaetze.Rows.Add(drNormal);
        }

        /// <summary>
        /// Reloads the configuration first, which also rebuilds the VAT table and may save
        /// defaults. Returns true only when all eleven listed fields are non-empty. Freshly created
        /// defaults always fail because Firma is empty. Abteilung, Telefon, Telefax, Email and
        /// Website are not checked.
        /// </summary>
        public static bool CheckKonfiguration()
        {

            GetKonfiguration();

            if (String.IsNullOrEmpty(Konfiguration.Firma) ||
                String.IsNullOrEmpty(Konfiguration.Strasse) ||
                String.IsNullOrEmpty(Konfiguration.PLZ) ||
                String.IsNullOrEmpty(Konfiguration.Ort) ||
                String.IsNullOrEmpty(Konfiguration.TextSumme) ||
                String.IsNullOrEmpty(Konfiguration.TextMwStNormal) ||
                String.IsNullOrEmpty(Konfiguration.TextMwStRedu) ||
                String.IsNullOrEmpty(Konfiguration.TextGesamtSumme) ||
                String.IsNullOrEmpty(Konfiguration.TextRabattProzent) ||
                String.IsNullOrEmpty(Konfiguration.TextRabattEuro) ||
                String.IsNullOrEmpty(Konfiguration.TextGesamtSummeMitRabatt))
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// If serialization fails it returns null, and nothing is written to the database.
        /// </summary>
        public static void SaveKonfiguration()
        {
            //Konfiguration Serialisieren
            string sKonfig = SerializeKonfiguration();
                //Prüfen ob Längenstring > 0
            if (sKonfig != null && sKonfig.Length > 0)
                {
                    DB.UpdateKonfiguration(sKonfig);
                }
        }


        /// <summary>
        /// Serializes the current Konfiguration; any exception makes the method return null.
        /// </summary>
        private static string SerializeKonfiguration()
        {
            try
            {
                //Die Konfiguration serialisieren
                XmlSerializer xmlKonfig = new XmlSerializer(typeof(XMLKonfiguration.Konfiguration));
                StringWriter xmlKonfigOutStream = new StringWriter();
                xmlKonfig.Serialize(xmlKonfigOutStream, Konfiguration);
                return xmlKonfigOutStream.ToString();
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Parses with DTD processing prohibited and no resolver. On any failure, Konfiguration is
        /// replaced by the same empty defaults that GetKonfiguration uses, but they are not saved,
        /// so the unreadable string stays in the database.
        /// </summary>
        private static void DeserializeKonfiguration(string sKonfig)
        {
            XmlSerializer xmlKonfig = new XmlSerializer(typeof(XMLKonfiguration.Konfiguration));
            XMLKonfiguration.Konfiguration newKonfig = null;
            try
            {
                using (System.IO.TextReader reader = new System.IO.StringReader(sKonfig))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    //Deserialisieren in Objekt
                    newKonfig = (XMLKonfiguration.Konfiguration)xmlKonfig.Deserialize(xmlReader);
                }
            }
            catch
            {
                newKonfig = new XMLKonfiguration.Konfiguration();
                newKonfig.Firma = "";
                newKonfig.Abteilung = "";
                newKonfig.Strasse = "";
                newKonfig.PLZ = "";
                newKonfig.Ort = "";
                newKonfig.Telefon = "";
                newKonfig.Telefax = "";
                newKonfig.Email = "";
                newKonfig.Website = "";
                newKonfig.MwStNormal = Convert.ToDecimal(19);
                newKonfig.MwStReduziert = Convert.ToDecimal(7);
                newKonfig.SAPaktiv = false;
            }

            if (newKonfig != null) Konfiguration = newKonfig;
        }

        //Rechte (außer Passwort) mit Xml serialisieren
        public static string SerializeRechte(XMLRechte.Rechte actRecht)
        {
            //Rechte (außer Passwort) mit Xml serialisieren
            try
            {
                //Die Rechte serialisieren
                XmlSerializer xmlRechte = new XmlSerializer(typeof(XMLRechte.Rechte));
                // Returns the XML text. Any exception is swallowed and the method returns null
                // instead.
                StringWriter xmlRechteOutStream = new StringWriter();
                xmlRechte.Serialize(xmlRechteOutStream, actRecht);
                return xmlRechteOutStream.ToString();
            }
            catch
            {
            }
            return null;
        }

        //Rechte (außer Passwort) mit Xml deserialisieren
        private static XMLRechte.Rechte DeserializeRechte(string sRechte)
        {
            // Parses with DTD processing prohibited and no resolver. On any failure, every flag,
            // including EDITPOSITIONEN and SETSTATUS, is set to false and the buyer group is
            // emptied.
            XmlSerializer xmlRechte = new XmlSerializer(typeof(XMLRechte.Rechte));
            XMLRechte.Rechte newRechte = null;
            try
            {
                using (System.IO.TextReader reader = new System.IO.StringReader(sRechte))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    //Deserialisieren in Objekt
                    newRechte = (XMLRechte.Rechte)xmlRechte.Deserialize(xmlReader);
                }
            }
            catch
            {
                newRechte = new XMLRechte.Rechte();
                newRechte.CANCELALL = false;
                newRechte.CANCELOWN = false;
                newRechte.DELETE = false;
                newRechte.DENYOTHER = false;
                newRechte.EDITALL = false;
                newRechte.EDITKREDITOR = false;
                newRechte.ORDER = false;
                newRechte.READOTHER = false;
                newRechte.SENDTOSAP = false;
                newRechte.EDITPOSITIONEN = false;
                newRechte.SETSTATUS = false;
                newRechte.EINKAEUFERGRUPPE = "";
            }
            return newRechte;
        }
        #endregion


        public delegate void BestellungenRefreshedDelegate(Object sender, EventArgs e);

        /// <summary>
        /// Raised by refreshBestellungen with a null sender and empty arguments.
        /// </summary>
        public static event BestellungenRefreshedDelegate BestellungenRefreshed;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public static void refreshBestellungen()
        {
            if (BestellungenRefreshed != null)
                BestellungenRefreshed(null, EventArgs.Empty);
        }

        /// <summary>
        /// Setzt Platzhalter- und Klammerzeichen für einen LIKE-Ausdruck in eckige Klammern.
        /// </summary>
        public static string EscapeLikeValue(string value)
        {
            // Wraps [, ], * and % in brackets so each is read as a literal in a bracket-escaped
            // LIKE pattern. For example, "10%[a]" becomes "10[%][[]a[]]". A null value throws here
            // on Length.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
