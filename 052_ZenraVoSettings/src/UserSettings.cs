/*
 * Keeps one user's settings for one module as an XML document in memory, and saves it as a single
 * text row of TBL_ANWENDUNG. That row is keyed by "Settings.<tag>.xml", the user ID and, if one is
 * set, a computer name. ReadUserSettings replaces the DOM with the stored XML when a row exists,
 * and WriteUserSettings inserts or updates that row with the whole DOM text. The Store methods
 * write options, control locations and VirtualTree layouts under a Modul element named after the
 * module tag, and the Load methods read them back from that same in-memory DOM, never from the
 * database. Computername must be set before Read or Write to target a per-computer row. Most
 * methods catch errors, hand them to GarbeRaHandler, and return a default or false instead of
 * throwing.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

using ZenraVo.DAL;
using ZenraVo.BLL;
using GarbeRa;

using Infralution;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.Settings
{
    /// <summary>
    /// UserSettings Class verwaltet die User Settings einer Anwendung.
    /// Die Settings werden in der Datenbank in der Tabelle TBL_ANWENDUNG abgelegt.
    /// </summary>
    public class UserSettings
    {
        /// <summary>
        /// Die Datei Settings.xml
        /// </summary>
        private XmlDocument oDoc = null;

        /// <summary>
        /// Der Modul Name
        /// </summary>
        private string sModul = "";

        /// <summary>
        /// Die User-ID
        /// </summary>
        private int iUserID = -1;

        /// <summary>
        /// der Name des Computers / des Terminals (zwecks Lizenzierung)
        /// </summary>
        private string sComputername = "";
        /// <summary>
        /// der Name des Computers / des Terminals (zwecks Lizenzierung)
        /// </summary>
        public string Computername
        {
            // Write-only. A null or empty name makes Read and Write use the row whose Computername
            // is NULL; any other value selects the row whose Computername equals it.
            set { sComputername = value; }
        }

        /// <summary>
        /// der(optionale) Settings Tag
        /// </summary>
        private string sSettingsTag = "";
        /// <summary>
        /// der(optionale) Settings Tag
        /// </summary>
        public string SettingsTag
        {
            // Holds the module tag given to the constructor, or "" when that tag was null or
            // empty. It forms the middle part of the database key "Settings.<tag>.xml".
            get { return sSettingsTag; }
        }

        /// <summary>
        /// das Settings DOM
        /// </summary>
        public XmlDocument XMLDocument
        {
            // Returns the live DOM, so edits made through it are saved by WriteUserSettings.
            // ReadUserSettings swaps in a new instance when it finds a row, so a reference taken
            // before that call goes stale.
            get { return oDoc; }
        }

        /// <summary>
        /// Das Data Access Objekt
        /// </summary>
        private DataAccessSQLClient oDal = null;
        /// <summary>
        /// Das Data Access Objekt
        /// </summary>
        public DataAccessSQLClient Dal
        {
            // Only loadOptionVirtualTree_Newer reads oDal, to query field definitions.
            // ReadUserSettings and WriteUserSettings take their data access object as a parameter
            // instead.
            set { oDal = value; }
        }

        /// <summary>
        /// mit SettingsTag
        /// </summary>
        /// <param name="iUserID"></param>
        /// <param name="sModulTag"></param>
        public UserSettings(int iUserID, string sModulTag)
        {
            // sModul keeps the raw argument and is used as the Modul name in the XPath filters,
            // while sSettingsTag turns null into "" for the database key. Example: tag "Inventar"
            // gives Modul name "Inventar" and key "Settings.Inventar.xml"; a null tag gives the
            // key "Settings..xml".
            sModul = sModulTag;
            this.iUserID = iUserID;

            sSettingsTag = "";
            if (sModulTag != null && sModulTag.Length > 0)
            {
                sSettingsTag = sModulTag;
            }

            // Starting with a root element means DocumentElement is non-null, so the Store methods
            // can add Modul nodes even if ReadUserSettings is never called or finds no row.
            oDoc = new XmlDocument();
            oDoc.LoadXml("<UserSettings> </UserSettings>");
        }

        /// <summary>
        /// Hochkommas fuer SQL-Literale verdoppeln
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            // Doubles every single quote so the value fits inside a quoted SQL literal: O'Neil
            // becomes O''Neil. A null value stays null and adds nothing when concatenated.
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// UserSettings einlesen.
        /// </summary>
        /// <param name="dal">DAO Objekt</param>
        /// <returns>boolean nach erfolgreichem Lesen</returns>
        public bool ReadUserSettings(DataAccessSQLClient dal)
        {
            bool fRc = true;
            XmlTextReader oXmlTextReader = null;

            try
            {
                // The same key is built in WriteUserSettings, so both methods address the same
                // row.
                string sProgname = "Settings." + sSettingsTag + ".xml";


                DataAccessParameterCollection oDataAccessParameterCollection = new DataAccessParameterCollection();

                string sSqlStatement = "";

                // SQL never matches "= NULL", so the no-computer case needs IS NULL to find rows
                // saved without a computer name. The user ID is inserted as a plain number.
                if (string.IsNullOrEmpty(sComputername))
                {
                    sSqlStatement = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = '" + EscapeSql(sProgname) + "' and UserID = " + iUserID + " AND Computername IS NULL";
                }
                else
                {
                    sSqlStatement = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = '" + EscapeSql(sProgname) + "' and UserID = " + iUserID + " AND Computername = '" + EscapeSql(sComputername) + "'";
                }

                // A null or empty result (no row, or an empty WERT) leaves the current DOM
                // untouched, and the method still returns true.
                string sScalar = dal.getScalar(sSqlStatement, oDataAccessParameterCollection);
                if (!string.IsNullOrEmpty(sScalar))
                {
                    // A fresh document replaces the old one before parsing, and a null XmlResolver
                    // stops LoadXml from fetching external resources. If the stored text is not
                    // well-formed XML, LoadXml throws after the swap. oDoc is then left as this
                    // empty document without a root, so the Store methods later report a null root
                    // and store nothing.
                    oDoc = new XmlDocument();
                    oDoc.XmlResolver = null;
                    oDoc.LoadXml(sScalar);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in the query or in the XML parse, is reported and turns the
                // result into false.
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                new GarbeRaHandler().Handle(hdiEx);
                fRc = false;
            }
            finally
            {
                try
                {
                    if (oXmlTextReader != null) oXmlTextReader.Close();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    new GarbeRaHandler().Handle(hdiEx);
                }
            }

            return fRc;
        }

        /// <summary>
        /// Schreiben der UserSettings
        /// </summary>
        /// <param name="dal"></param>
        /// <returns>success-flag</returns>
        /// 
        public bool WriteUserSettings(DataAccessSQLClient dal)
        {
            try
            {
                // Uses the same key as ReadUserSettings, so a write followed by a read on another
                // instance with the same user, tag and computer name finds this row.
                string sProgname = "Settings." + sSettingsTag + ".xml";

                // InnerXml serializes the whole document, root element included. That full text is
                // what ReadUserSettings later feeds to LoadXml.
                string sInnerXml = oDoc.InnerXml.ToString();
                DataAccessParameterCollection oDataAccessParameterCollection = new DataAccessParameterCollection();

                string sSqlStatement = "";

                // Looks up the row's ID with the same predicate as ReadUserSettings, to decide
                // between INSERT and UPDATE.
                if (string.IsNullOrEmpty(sComputername))
                {
                    sSqlStatement = "SELECT ID FROM TBL_ANWENDUNG WHERE Schluessel = '" + EscapeSql(sProgname) + "' and UserID = " + iUserID + " AND Computername IS NULL";
                }
                else
                {
                    sSqlStatement = "SELECT ID FROM TBL_ANWENDUNG WHERE Schluessel = '" + EscapeSql(sProgname) + "' and UserID = " + iUserID + " AND Computername = '" + EscapeSql(sComputername) + "'";
                }

                string sScalar = dal.getScalar(sSqlStatement, oDataAccessParameterCollection);
                // No ID means no row yet, so one is inserted; otherwise the found row is updated
                // in place.
                if (string.IsNullOrEmpty(sScalar))
                {
                    string sInsStatement = "";

                    if (string.IsNullOrEmpty(sComputername))
                    {
                        // Computername is left out here, so the IS NULL lookups find this row only
                        // if the column ends up NULL.
                        sInsStatement = "INSERT INTO TBL_ANWENDUNG (Schluessel, Wert, UserID) VALUES ('" + EscapeSql(sProgname) + "','" + EscapeSql(sInnerXml) + "'," + iUserID + ")";
                    }
                    else
                    {
                        sInsStatement = "INSERT INTO TBL_ANWENDUNG (Schluessel, Wert, UserID, Computername) VALUES ('" + EscapeSql(sProgname) + "','" + EscapeSql(sInnerXml) + "'," + iUserID + ",'" + EscapeSql(sComputername) + "')";
                    }

                    dal.sendStatement(sInsStatement, oDataAccessParameterCollection);
                }
                else
                {
                    // The row is updated by the ID that was just read; the ID text is spliced in
                    // unquoted.
                    string sUpdStatement = "UPDATE TBL_ANWENDUNG SET Wert = '" + EscapeSql(sInnerXml) + "' where ID = " + sScalar;
                    dal.sendStatement(sUpdStatement, oDataAccessParameterCollection);
                }

                // True only means both statements ran without an exception; affected row counts
                // are not checked.
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                new GarbeRaHandler().Handle(hdiEx);
                return false;
            }
        }

        /// <summary>
        /// Setting speichern
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="sValue"></param>
        public void StoreOption(string sKey, string sValue)
        {
            try
            {
                XmlNode ModulNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']");
                // The first Store call for a module creates its Modul element under the root. The
                // other Store methods repeat this same step.
                if (ModulNode == null)
                {
                    ModulNode = oDoc.CreateElement("Modul");
                    XmlAttribute attName = oDoc.CreateAttribute("name");
                    attName.Value = sModul;
                    ModulNode.Attributes.Append(attName);
                    XmlNode docNode = oDoc.DocumentElement;

                    // The root is missing only when the document has no element, for example after
                    // a failed parse in ReadUserSettings. In that case nothing is stored.
                    if (docNode != null)
                    {
                        docNode.AppendChild(ModulNode);
                    }
                    else
                    {
                        GarbeRa.GarbeRa hdiEx2 = new GarbeRa.GarbeRa("XML Root Node ist null!", GarbeRaLevel.Error);
                        new GarbeRaHandler().Handle(hdiEx2);
                        return;
                    }
                }

                // Options are looked up within the module only, so the same key in two modules
                // names two separate settings.
                XmlNode OptNode = ModulNode.SelectSingleNode("./Option[@key='" + sKey + "']");
                if (OptNode == null)
                {
                    // Example: StoreOption("Breite", "200") adds <Option key="Breite" value="200"
                    // /> to this module's element.
                    OptNode = oDoc.CreateElement("Option");
                    XmlAttribute attKeyName = oDoc.CreateAttribute("key");
                    attKeyName.Value = sKey;

                    XmlAttribute attValueName = oDoc.CreateAttribute("value");
                    attValueName.Value = sValue;

                    OptNode.Attributes.Append(attKeyName);
                    OptNode.Attributes.Append(attValueName);
                    ModulNode.AppendChild(OptNode);
                }
                else
                {
                    // An existing option only gets its value replaced. If the element lacks a
                    // value attribute, the indexer yields null and the resulting exception is
                    // reported by the catch.
                    OptNode.Attributes["value"].Value = sValue;
                }

            }
            catch (Exception ex)
            {
                // The key and value are attached to the report when present, to help trace which
                // setting failed.
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                if (sValue != null)
                    hdiEx.Data.Add("sValue", sValue);
                new GarbeRaHandler().Handle(hdiEx);
            }
        }

        /// <summary>
        /// Setting von Control speichern
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="oControl"></param>
        public void StoreOptionControl(string sKey, Control oControl)
        {
            try
            {
                XmlNode ModulNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']");
                if (ModulNode == null)
                {
                    ModulNode = oDoc.CreateElement("Modul");
                    XmlAttribute attName = oDoc.CreateAttribute("name");
                    attName.Value = sModul;
                    ModulNode.Attributes.Append(attName);
                    XmlNode docNode = oDoc.DocumentElement;

                    if (docNode != null)
                    {
                        docNode.AppendChild(ModulNode);
                    }
                    else
                    {
                        GarbeRa.GarbeRa hdiEx2 = new GarbeRa.GarbeRa("XML Root Node ist null!", GarbeRaLevel.Error);
                        new GarbeRaHandler().Handle(hdiEx2);
                        return;
                    }
                }

                // Control entries are separate from Option entries, so the same key string can
                // exist as both without clashing.
                XmlNode ControlNode = ModulNode.SelectSingleNode("./Control[@key='" + sKey + "']");
                if (ControlNode == null)
                {
                    ControlNode = oDoc.CreateElement("Control");
                    XmlAttribute attKeyName = oDoc.CreateAttribute("key");
                    attKeyName.Value = sKey;

                    ControlNode.Attributes.Append(attKeyName);
                    ModulNode.AppendChild(ControlNode);
                }

                // An existing Location is emptied with RemoveAll, which drops its child elements
                // and attributes. This keeps exactly one X and one Y after each store.
                XmlNode ControlLocationNode = ControlNode.SelectSingleNode("./Location");
                if (ControlLocationNode != null)
                {
                    ControlLocationNode.RemoveAll();
                }
                else
                {
                    ControlLocationNode = oDoc.CreateElement("Location");
                    ControlNode.AppendChild(ControlLocationNode);
                }

                // Only the location is saved, not the size. Example: a control at (12, 40) becomes
                // <Location><X>12</X><Y>40</Y></Location>.
                XmlNode xn_X = oDoc.CreateElement("X");
                xn_X.InnerText = oControl.Location.X.ToString();
                ControlLocationNode.AppendChild(xn_X);
                XmlNode xn_Y = oDoc.CreateElement("Y");
                xn_Y.InnerText = oControl.Location.Y.ToString();
                ControlLocationNode.AppendChild(xn_Y);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                new GarbeRaHandler().Handle(hdiEx);
            }
        }

        /// <summary>
        /// Setting von VirtualTree speichern
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="oVirtualTree"></param>
        public void StoreOptionVirtualTree(string sKey, VirtualTree oVirtualTree)
        {
            try
            {
                XmlNode ModulNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']");
                if (ModulNode == null)
                {
                    ModulNode = oDoc.CreateElement("Modul");
                    XmlAttribute attName = oDoc.CreateAttribute("name");
                    attName.Value = sModul;
                    ModulNode.Attributes.Append(attName);
                    XmlNode docNode = oDoc.DocumentElement;

                    if (docNode != null)
                    {
                        docNode.AppendChild(ModulNode);
                    }
                    else
                    {
                        GarbeRa.GarbeRa hdiEx2 = new GarbeRa.GarbeRa("XML Root Node ist null!", GarbeRaLevel.Error);
                        new GarbeRaHandler().Handle(hdiEx2);
                        return;
                    }
                }

                // The tree writes its own layout into a memory stream under the element name
                // "Settings". All three loaders and HasChangedOptionVirtualTree search for that
                // exact name.
                MemoryStream oMemStreamTable = new MemoryStream();
                XmlTextWriter oXMLTextWriterTable = new XmlTextWriter(oMemStreamTable, System.Text.Encoding.ASCII);

                oVirtualTree.WriteXml(oXMLTextWriterTable, "Settings");

                // Flushing pushes buffered output into the stream, and rewinding lets the reader
                // start at the first byte. Without both, the reader would see incomplete or no
                // data.
                oXMLTextWriterTable.Flush();
                oMemStreamTable.Seek(0, SeekOrigin.Begin);


                XmlTextReader oXmlTextReaderTable = new XmlTextReader(oMemStreamTable);
                XmlDocument oXmlDocument = new XmlDocument();
                // ReadNode builds the node as owned by oDoc. That ownership is what allows it to
                // be appended to this document later.
                XmlNode oVirtualTreeNodes = oDoc.ReadNode(oXmlTextReaderTable);

                oXMLTextWriterTable.Close();
                oXmlTextReaderTable.Close();
                oMemStreamTable.Close();

                // A null node means nothing could be read from the stream. In that case the
                // existing entry for this key is kept and the error is reported.
                if (oVirtualTreeNodes == null)
                {
                    GarbeRa.GarbeRa hdiEx2 = new GarbeRa.GarbeRa("VirtualTree XML Node ist null!", GarbeRaLevel.Error);
                    new GarbeRaHandler().Handle(hdiEx2);
                    return;
                }


                // An older entry for the key is removed as a whole rather than merged, so columns
                // missing from the new layout do not survive.
                XmlNode VirtualTreeNode = ModulNode.SelectSingleNode("./VirtualTree[@key='" + sKey + "']");
                if (VirtualTreeNode != null)
                {
                    ModulNode.RemoveChild(VirtualTreeNode);
                }

                VirtualTreeNode = oDoc.CreateElement("VirtualTree");
                XmlAttribute attKeyName = oDoc.CreateAttribute("key");
                attKeyName.Value = sKey;
                VirtualTreeNode.Attributes.Append(attKeyName);

                ModulNode.AppendChild(VirtualTreeNode);

                // Result: <VirtualTree key="k"><Settings>...</Settings></VirtualTree> inside the
                // module element.
                VirtualTreeNode.AppendChild(oVirtualTreeNodes);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                new GarbeRaHandler().Handle(hdiEx);
            }
        }

        /// <summary>
        /// Setting der Controls eines ToolStripPanels speichern
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="oToolStripPanel"></param>
        public void StoreOptionToolStripPanelControls(string sKey, ToolStripPanel oToolStripPanel)
        {
            // Each control is stored under sKey followed by its Name. For example, key "Main" and
            // control "tsFile" give "MaintsFile", the same key that
            // LoadOptionToolStripPanelControls builds. There is no try here, so a null panel
            // throws to the caller.
            foreach (Control oControl in oToolStripPanel.Controls)
            {
                this.StoreOptionControl(sKey + oControl.Name, oControl);
            }
        }



        /// <summary>
        /// Setting laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        public string LoadOption(string sKey)
        {
            // Null stands for "not stored". It is also returned when the module, the option or its
            // value attribute is missing, or when the XPath fails.
            string sValue = null;

            try
            {
                // A single path checks the module name and the option key together.
                XmlNode OptNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/Option[@key='" + sKey + "']");
                if (OptNode != null)
                {
                    if (OptNode.Attributes["value"] != null)
                        sValue = OptNode.Attributes["value"].Value;
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                new GarbeRaHandler().Handle(hdiEx);
            }

            return sValue;
        }

        /// <summary>
        /// Setting laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="fDefault">Default Setting</param>
        public bool LoadOptionBool(string sKey, bool fDefault)
        {
            // bool.Parse accepts "True" or "false" in any letter case. A stored "yes" is reported
            // and fDefault is returned.
            string sValue = LoadOption(sKey);
            if (sValue != null)
            {
                try
                {
                    return bool.Parse(sValue);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    if (sKey != null)
                        hdiEx.Data.Add("sKey", sKey);
                    hdiEx.Data.Add("fDefault", fDefault);
                    new GarbeRaHandler().Handle(hdiEx);
                }
            }

            return fDefault;
        }

        /// <summary>
        /// Setting laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="nDefault">Default Setting</param>
        public int LoadOptionInt(string sKey, int nDefault)
        {
            // int.Parse rejects "12a" with a FormatException and "99999999999" with an
            // OverflowException. Both are reported and nDefault is returned.
            string sValue = LoadOption(sKey);
            if (sValue != null)
            {
                try
                {
                    return int.Parse(sValue);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    if (sKey != null)
                        hdiEx.Data.Add("sKey", sKey);
                    hdiEx.Data.Add("nDefault", nDefault);
                    new GarbeRaHandler().Handle(hdiEx);
                }
            }

            return nDefault;
        }

        /// <summary>
        /// Setting laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="sDefault">Default Setting</param>
        public string LoadOptionString(string sKey, string sDefault)
        {
            // Only a missing value falls back to sDefault; a stored empty string is returned as it
            // is.
            string sValue = LoadOption(sKey);
            if (sValue != null)
            {
                return sValue;
            }

            return sDefault;
        }

        /// <summary>
        /// Setting von Control laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="oControl">das Control</param>
        /// <returns></returns>
        public bool LoadOptionControl(string sKey, Control oControl)
        {
            bool fRes = false;

            try
            {
                // Finds the Control entry that StoreOptionControl wrote for this module and key.
                XmlNode ControlNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/Control[@key='" + sKey + "']");
                if (ControlNode != null)
                {
                    XmlNode ControlLocationNode = ControlNode.SelectSingleNode("./Location");
                    if (ControlLocationNode != null)
                    {
                        XmlNode xn_X = ControlLocationNode.SelectSingleNode("X");
                        XmlNode xn_Y = ControlLocationNode.SelectSingleNode("Y");
                        // The control is moved only when both X and Y are present. A Location with
                        // just one of them leaves it where it is.
                        if (xn_X != null && xn_Y != null)
                        {
                            // Non-numeric text throws here, so the Location stays unchanged and
                            // the result stays false.
                            int iPointX = int.Parse(xn_X.InnerText);
                            int iPointY = int.Parse(xn_Y.InnerText);
                            oControl.Location = new Point(iPointX, iPointY);
                        }
                    }

                    // True means an entry for the key exists, even if it had no Location and the
                    // control was not moved.
                    fRes = true;
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                if (oControl != null)
                    hdiEx.Data.Add("oControl", oControl.Name);
                new GarbeRaHandler().Handle(hdiEx);
            }

            return fRes;
        }
        /// <summary>
        /// Setting von VirtualTree laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="oVirtualTree">der VirtualTree</param>
        /// <returns></returns>
        protected bool loadOptionVirtualTree_Old(string sKey, VirtualTree oVirtualTree)
        {
            bool fRes = false;

            try
            {
                // Locates the Settings element written by StoreOptionVirtualTree. This variant is
                // the one that LoadOptionVirtualTree calls.
                XmlNode VirtualTreeNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/VirtualTree[@key='" + sKey + "']/Settings");
                if (VirtualTreeNode != null)
                {

                    // VirtualTree.ReadXml takes a reader, so the stored node is written into a
                    // memory stream and read back. WriteTo writes the node together with its
                    // children.
                    MemoryStream oMemStreamTable = new MemoryStream();
                    XmlTextWriter oXMLTextWriterTable = new XmlTextWriter(oMemStreamTable, System.Text.Encoding.ASCII);

                    VirtualTreeNode.WriteTo(oXMLTextWriterTable);

                    oXMLTextWriterTable.Flush();
                    // The stream is rewound after flushing, so ReadXml starts from the first byte.
                    oMemStreamTable.Seek(0, SeekOrigin.Begin);


                    XmlTextReader oXmlTextReaderTable = new XmlTextReader(oMemStreamTable);

                    oVirtualTree.ReadXml(oXmlTextReaderTable);

                    oXMLTextWriterTable.Close();
                    oXmlTextReaderTable.Close();
                    oMemStreamTable.Close();

                    // True only when a Settings entry existed and ReadXml finished without
                    // throwing.
                    fRes = true;
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                if (oVirtualTree != null)
                    hdiEx.Data.Add("oVirtualTree", oVirtualTree.Name);
                new GarbeRaHandler().Handle(hdiEx);
            }

            return fRes;
        }
        /// <summary>
        /// Setting von VirtualTree laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="oVirtualTree">der VirtualTree</param>
        /// <returns></returns>
        protected bool loadOptionVirtualTree_New(string sKey, VirtualTree oVirtualTree)
        {
            bool fRes = false;

            try
            {
                XmlNode VirtualTreeNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/VirtualTree[@key='" + sKey + "']/Settings");
                if (VirtualTreeNode != null)
                {
                    // lies die Columns ein:

                    XmlNode ColumnsNode = VirtualTreeNode.SelectSingleNode("./Columns");
                    if (ColumnsNode != null)
                    {
                        // The tree's columns are rebuilt from scratch: they are cleared, then one
                        // Column is created for each child of Columns, in stored order.
                        oVirtualTree.Columns.Clear();
                        foreach (XmlNode ColumnNode in ColumnsNode.ChildNodes)
                        {
                            // Each column child must have a name attribute plus Width,
                            // SortDirection, Active, Pinned and AutoFitWeight elements. If one is
                            // missing, the exception is caught with the columns only partly
                            // rebuilt.
                            string sColumnName = ColumnNode.Attributes["name"].Value;

                            XmlNode WidthNode = ColumnNode.SelectSingleNode("./Width");
                            string sColumnWidth = WidthNode.InnerText;

                            XmlNode SortDirectionNode = ColumnNode.SelectSingleNode("./SortDirection");
                            string sColumnSortDirection = SortDirectionNode.InnerText;

                            XmlNode ActiveNode = ColumnNode.SelectSingleNode("./Active");
                            string sColumnActive = ActiveNode.InnerText;

                            XmlNode PinnedNode = ColumnNode.SelectSingleNode("./Pinned");
                            string sColumnPinned = PinnedNode.InnerText;

                            XmlNode AutoFitWeightNode = ColumnNode.SelectSingleNode("./AutoFitWeight");
                            string sColumnAutoFitWeightt = AutoFitWeightNode.InnerText;

                            // Caption, DataField and Name are all set to the stored column name,
                            // because the stored data carries no separate caption.
                            Column oColumn = new Column();
                            oColumn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                            oColumn.Caption = sColumnName;
                            oColumn.DataField = sColumnName;
                            oColumn.Name = oColumn.DataField;
                            // Width, Active, Pinned and AutoFitWeight are parsed with Convert,
                            // which uses the current culture for numbers.
                            oColumn.Width = Convert.ToInt32(sColumnWidth);
                            oColumn.Sortable = false;
                            oColumn.Resizable = true;
                            oColumn.CellStyle.AlphaBlend = 55;
                            oColumn.Movable = true;
                            oColumn.Sortable = true;
                            oColumn.Active = Convert.ToBoolean(sColumnActive);
                            oColumn.Pinned = Convert.ToBoolean(sColumnPinned);
                            oColumn.AutoFitWeight = (float)Convert.ToDouble(sColumnAutoFitWeightt);

                            // The tree must contain a DataRowRowBinding named
                            // "rowBindingTBL_INVENTAR". Each new column gets a cell binding there
                            // that maps it to the data field of the same name.
                            DataRowRowBinding rowBinding = (DataRowRowBinding)oVirtualTree.RowBindings["rowBindingTBL_INVENTAR"];
                            DataRowCellBinding oDataRowCellBinding = new DataRowCellBinding();
                            oDataRowCellBinding.Column = oColumn;
                            oDataRowCellBinding.Field = oColumn.DataField;
                            oDataRowCellBinding.LookupField = null;
                            rowBinding.CellBindings.Add(oDataRowCellBinding);

                            oVirtualTree.Columns.Add(oColumn);
                        }

                        // The result becomes true only when a Columns element was present.
                        fRes = true;

                    }

                    // SortColumn, RowHeight and AutoFitColumns are read even without a Columns
                    // element. If any of them is missing, the exception is caught.
                    XmlNode SortColumnNode = VirtualTreeNode.SelectSingleNode("./SortColumn");
                    string sSortColumn = SortColumnNode.InnerText;

                    XmlNode RowHeightNode = VirtualTreeNode.SelectSingleNode("./RowHeight");
                    string sRowHeight = RowHeightNode.InnerText;

                    XmlNode AutoFitColumnsNode = VirtualTreeNode.SelectSingleNode("./AutoFitColumns");
                    string sAutoFitColumns = AutoFitColumnsNode.InnerText;

                    // The sort column is set only when the tree has a column under the stored
                    // name.
                    if (oVirtualTree.Columns[sSortColumn] != null)
                        oVirtualTree.SortColumn = oVirtualTree.Columns[sSortColumn];
                    oVirtualTree.RowHeight = Convert.ToInt32(sRowHeight);
                    oVirtualTree.AutoFitColumns = Convert.ToBoolean(sAutoFitColumns);
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                if (oVirtualTree != null)
                    if (oVirtualTree.Name != null)
                        hdiEx.Data.Add("oVirtualTree", oVirtualTree.Name);
                new GarbeRaHandler().Handle(hdiEx);
            }

            return fRes;
        }

        /// <summary>
        /// Setting von VirtualTree laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="oVirtualTree">der VirtualTree</param>
        /// <returns></returns>
        protected bool loadOptionVirtualTree_Newer(string sKey, VirtualTree oVirtualTree)
        {
            bool fRes = false;

            try
            {
                XmlNode VirtualTreeNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/VirtualTree[@key='" + sKey + "']/Settings");
                // With no stored layout, the method returns at once, without reporting anything.
                if (VirtualTreeNode == null)
                {
                    return false;
                }

                // erarbeitet die Feldbezeichnungen aus der TBL_FELDDEFINITIONEN:

                Dictionary<string, string> feldDefDict = new Dictionary<string, string>();

                // Needs Dal to be set. It maps each field-definition ID to its Name, which is
                // later used to caption columns that the tree does not have. A duplicate ID makes
                // Add throw into the catch.
                DataAccessParameterCollection oDataAccessParameterCollection = new DataAccessParameterCollection();
                string sSqlStatement = "SELECT ID, Name FROM TBL_FELDDEFINITIONEN";
                DataTable tableFelder = oDal.getDataTable(sSqlStatement, oDataAccessParameterCollection);

                foreach (DataRow rowInventar in tableFelder.Rows)
                {
                    string idDefFeld = rowInventar["ID"].ToString();
                    string nameFeld = rowInventar["Name"].ToString();
                    feldDefDict.Add(idDefFeld, nameFeld);
                }


                // lies die "gewünschten" Columns ein.

                List<Column> colFromSettings = new List<Column>();
                // The list keeps the stored column order for re-adding, and the dictionary maps
                // DataField to the new column for rebinding. Two stored columns with the same name
                // make Add throw.
                Dictionary<string, Column> colFromSettingsDict = new Dictionary<string, Column>();

                // den Datenfeldbezeichner sichern:

                string sMainColDataField_orig = oVirtualTree.MainColumn.DataField;

                // zuerst das Array mit den "gewünschten" Spalten einlesen:

                XmlNode VirtualTreeSettingsNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/VirtualTree[@key='" + sKey + "']/Settings");
                if (VirtualTreeSettingsNode != null)
                {
                    // Parses each stored column like loadOptionVirtualTree_New does, but collects
                    // the columns first instead of adding them to the tree straight away.
                    XmlNode ColumnsNode = VirtualTreeSettingsNode.SelectSingleNode("./Columns");
                    if (ColumnsNode != null)
                    {
                        foreach (XmlNode ColumnNode in ColumnsNode.ChildNodes)
                        {
                            // aus der DB:
                            string sColumnName = ColumnNode.Attributes["name"].Value;

                            XmlNode WidthNode = ColumnNode.SelectSingleNode("./Width");
                            string sColumnWidth = WidthNode.InnerText;

                            XmlNode SortDirectionNode = ColumnNode.SelectSingleNode("./SortDirection");
                            string sColumnSortDirection = SortDirectionNode.InnerText;

                            XmlNode ActiveNode = ColumnNode.SelectSingleNode("./Active");
                            string sColumnActive = ActiveNode.InnerText;

                            XmlNode PinnedNode = ColumnNode.SelectSingleNode("./Pinned");
                            string sColumnPinned = PinnedNode.InnerText;

                            XmlNode AutoFitWeightNode = ColumnNode.SelectSingleNode("./AutoFitWeight");
                            string sColumnAutoFitWeightt = AutoFitWeightNode.InnerText;


                            // die Spalten laut DB anlegen !

                            Column newColumn = new Column();
                            newColumn.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                            newColumn.Caption = sColumnName;
                            newColumn.DataField = sColumnName;
                            newColumn.Name = newColumn.DataField;
                            newColumn.Width = Convert.ToInt32(sColumnWidth);
                            newColumn.Resizable = true;
                            newColumn.CellStyle.AlphaBlend = 55;
                            newColumn.Movable = true;
                            newColumn.Sortable = true;
                            newColumn.Active = Convert.ToBoolean(sColumnActive);
                            newColumn.Pinned = Convert.ToBoolean(sColumnPinned);
                            newColumn.AutoFitWeight = (float)Convert.ToDouble(sColumnAutoFitWeightt);

                            colFromSettings.Add(newColumn);
                            colFromSettingsDict.Add(newColumn.DataField, newColumn);
                        }
                    }
                }


                // eine vorhandene Spalte updaten:

                Dictionary<string, Column> existingColumns = new Dictionary<string, Column>();

                foreach (Column existingColumn in oVirtualTree.Columns)
                {
                    // Indexes the tree's current columns by DataField, so that stored columns can
                    // take over their appearance.
                    existingColumns.Add(existingColumn.DataField, existingColumn);
                }


                foreach (Column notNullColumn in colFromSettings)
                {
                    // For a column the tree already has, the stored width, Active, Pinned and
                    // AutoFitWeight are kept. Caption, name, sizing policy, resizing, moving,
                    // sorting, alpha blend and header alignment are copied from the existing
                    // column.
                    if (existingColumns.ContainsKey(notNullColumn.DataField))
                    {
                        Column existingColumn = existingColumns[notNullColumn.DataField];
                        notNullColumn.AutoSizePolicy = existingColumn.AutoSizePolicy;
                        notNullColumn.Caption = existingColumn.Caption;
                        notNullColumn.Name = existingColumn.Name;
                        notNullColumn.Resizable = existingColumn.Resizable;
                        notNullColumn.CellStyle.AlphaBlend = existingColumn.CellStyle.AlphaBlend;
                        notNullColumn.Movable = existingColumn.Movable;
                        notNullColumn.Sortable = existingColumn.Sortable;
                        notNullColumn.HeaderStyle.HorzAlignment = existingColumn.HeaderStyle.HorzAlignment;
                    }
                    else
                    {
                        // A stored column the tree lacks is used only if its data field contains
                        // ';'. The part before the first ';' is looked up in the field
                        // definitions: "42;x" takes the caption stored under ID "42", if there is
                        // one.
                        if (notNullColumn.DataField.Contains(";"))
                        {
                            // die aktuelle Spalte "notNullColumn" ist nicht im VT vorhanden

                            // lookup im Dict:

                            string[] sArrayKeySpalte = notNullColumn.DataField.Split(';');
                            string sFeldKey = sArrayKeySpalte[0];

                            if (feldDefDict.ContainsKey(sFeldKey))
                            {
                                string existingCaption = feldDefDict[sFeldKey];
                                notNullColumn.Caption = existingCaption;
                            }

                            // anlegen eines CellBindings :
                            // (notwendig wg. .MainColumn.DataField=)

                            DataRowRowBinding rowBinding = (DataRowRowBinding)oVirtualTree.RowBindings["rowBindingTBL_INVENTAR"];
                            // The new column gets a cell binding on "rowBindingTBL_INVENTAR", so
                            // that it has a field to show data from.
                            DataRowCellBinding oDataRowCellBinding = new DataRowCellBinding();
                            oDataRowCellBinding.Column = notNullColumn;
                            oDataRowCellBinding.Field = notNullColumn.DataField;
                            oDataRowCellBinding.LookupField = null;
                            rowBinding.CellBindings.Add(oDataRowCellBinding);

                        }
                        else
                        {
                            // die aktuelle Spalte "notNullColumn" ist nicht im plausibel !!
                        }
                    }
                }


                // The tree's columns are replaced by the stored ones, in stored order. This
                // includes stored columns that matched neither branch above.
                oVirtualTree.Columns.Clear();
                Column mainColumn = null;

                foreach (Column newColumn in colFromSettings)
                {
                    oVirtualTree.Columns.Add(newColumn);
                    // The main column is found again by the data field it had before the reload.
                    // If no stored column has that field, null is assigned as the main column.
                    if (sMainColDataField_orig == newColumn.DataField)
                        mainColumn = newColumn;
                }

                oVirtualTree.MainColumn = mainColumn;


                // die Bindings:

                for (int j = 0; j < oVirtualTree.RowBindings.Count; j++)
                {
                    RowBinding rowBinding = oVirtualTree.RowBindings[j];

                    for (int i = 0; i < rowBinding.CellBindings.Count; i++)
                    {
                        CellBinding cellBinding = rowBinding.CellBindings[i];
                        Column col = cellBinding.Column;

                        if (colFromSettingsDict.ContainsKey(col.DataField))
                        {
                            cellBinding.Column = colFromSettingsDict[col.DataField];
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                if (oVirtualTree != null)
                    if (oVirtualTree.Name != null)
                        hdiEx.Data.Add("oVirtualTree", oVirtualTree.Name);
                new GarbeRaHandler().Handle(hdiEx);
            }

            return fRes;
        }

        /// <summary>
        /// Setting von VirtualTree laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="oVirtualTree">der VirtualTree</param>
        /// <returns></returns>
        public bool LoadOptionVirtualTree(string sKey, VirtualTree oVirtualTree)
        {
            return this.loadOptionVirtualTree_Old(sKey, oVirtualTree);
        }

        /// <summary>
        /// Setting von VirtualTree (Columns) laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <returns></returns>
        public List<ColumnDefinition> GetVirtualTreeColumns(string sKey)
        {
            // Returns only the name and width of each stored column, without touching any tree.
            // The list is empty when nothing is stored for the key.
            List<ColumnDefinition> oColumnDefinitions = new List<ColumnDefinition>();

            try
            {
                XmlNode VirtualTreeNode = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/VirtualTree[@key='" + sKey + "']/Settings");
                if (VirtualTreeNode != null)
                {
                    // lies die "gewünschten" Columns ein.

                    // zuerst das Array mit den "gewünschten" Spalten einlesen:

                    XmlNode ColumnsNode = VirtualTreeNode.SelectSingleNode("./Columns");
                    if (ColumnsNode != null)
                    {
                        // Each column child must still have SortDirection, Active, Pinned and
                        // AutoFitWeight elements, because their InnerText is read. On an
                        // exception, the list holds only the columns parsed before it.
                        foreach (XmlNode ColumnNode in ColumnsNode.ChildNodes)
                        {
                            // aus der DB:
                            string sColumnName = ColumnNode.Attributes["name"].Value;

                            XmlNode WidthNode = ColumnNode.SelectSingleNode("./Width");
                            string sColumnWidth = WidthNode.InnerText;

                            XmlNode SortDirectionNode = ColumnNode.SelectSingleNode("./SortDirection");
                            string sColumnSortDirection = SortDirectionNode.InnerText;

                            XmlNode ActiveNode = ColumnNode.SelectSingleNode("./Active");
                            string sColumnActive = ActiveNode.InnerText;

                            XmlNode PinnedNode = ColumnNode.SelectSingleNode("./Pinned");
                            string sColumnPinned = PinnedNode.InnerText;

                            XmlNode AutoFitWeightNode = ColumnNode.SelectSingleNode("./AutoFitWeight");
                            string sColumnAutoFitWeightt = AutoFitWeightNode.InnerText;

                            // die Daten in das COlumndefinition-Object ablegen:

                            ColumnDefinition oColumnDefinition = new ColumnDefinition(sColumnName, Convert.ToInt32(sColumnWidth));

                            oColumnDefinitions.Add(oColumnDefinition);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                if (sKey != null)
                    hdiEx.Data.Add("sKey", sKey);
                new GarbeRaHandler().Handle(hdiEx);
            }

            return oColumnDefinitions;
        }
        
        /// <summary>
        /// Setting der Controls eines ToolStripPanel laden
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="oToolStripPanel">das ToolStripPanel</param>
        /// <returns></returns>
        public bool LoadOptionToolStripPanelControls(string sKey, ToolStripPanel oToolStripPanel)
        {
            bool fRes = true;
            // The controls are copied first because the panel's collection is emptied and refilled
            // below.
            List<Control> oToolStripControls = new List<Control>();
            foreach (Control oControl in oToolStripPanel.Controls)
            {
                oToolStripControls.Add(oControl);
            }

            // After emptying the panel, each control is added back once LoadOptionControl has
            // applied its stored Location. Layout stays suspended until every control has been
            // re-added.
            oToolStripPanel.Controls.Clear();
            oToolStripPanel.SuspendLayout();

            foreach (Control oControl in oToolStripControls)
            {
                // Uses the same key composition as StoreOptionToolStripPanelControls. A control
                // without an entry is still re-added at its current location.
                bool fCurrRes = this.LoadOptionControl(sKey + oControl.Name, oControl);
                oToolStripPanel.Controls.Add(oControl);
                // The result stays true only when every control had a stored entry.
                if (fCurrRes == false)
                    fRes = false;
            }

            oToolStripPanel.ResumeLayout();

            return fRes;
        }
        
        /// <summary>
        /// Prueft, ob sich die Settings des VirtualTree geaendert haben
        /// </summary>
        /// <param name="sKey">Setting Key</param>
        /// <param name="oVirtualTree">der VirtualTree</param>
        /// <returns></returns>
        public bool HasChangedOptionVirtualTree(string sKey, VirtualTree oVirtualTree)
        {
            // Missing arguments count as "not changed". There is no try block, so other failures
            // propagate to the caller.
            if (sKey == null || oVirtualTree == null)
                return false;

            XmlNode oOrig = oDoc.SelectSingleNode("*/Modul[@name='" + sModul + "']/VirtualTree[@key='" + sKey + "']/Settings");

            // Serializes the current tree exactly as StoreOptionVirtualTree does, so the stored
            // and the current forms are directly comparable.
            MemoryStream oMemStreamTable = new MemoryStream();
            XmlTextWriter oXMLTextWriterTable = new XmlTextWriter(oMemStreamTable, System.Text.Encoding.ASCII);

            oVirtualTree.WriteXml(oXMLTextWriterTable, "Settings");

            oXMLTextWriterTable.Flush();
            oMemStreamTable.Seek(0, SeekOrigin.Begin);


            XmlTextReader oXmlTextReaderTable = new XmlTextReader(oMemStreamTable);
            XmlDocument oXmlDocument = new XmlDocument();
            XmlNode oVirtualTreeNodes = oDoc.ReadNode(oXmlTextReaderTable);

            oXMLTextWriterTable.Close();
            oXmlTextReaderTable.Close();
            oMemStreamTable.Close();

            // A tree that was never stored, or one whose current layout cannot be read, reports
            // false.
            if (oOrig == null || oVirtualTreeNodes == null)
                return false;

            // Compares the content of the two Settings elements, but not attributes on the
            // Settings element itself. Any difference inside, such as a column width of 100
            // against 120, gives true.
            bool retVal = !oOrig.InnerText.Equals(oVirtualTreeNodes.InnerText) || !oOrig.InnerXml.Equals(oVirtualTreeNodes.InnerXml);

            return retVal;
        }
    }
}
