/*
 * Edits application-wide settings kept as key/value rows in TBL_Anwendung, each shown as a
 * HuDatenfeldDyn whose Tag is the row key. The constructor binds every field to a built-in
 * default, then bindData reads each key through initField and overwrites the default, in some
 * cases falling back to a GlobalData value instead. Each field edit runs something_HasChanged,
 * which decides whether Save is enabled. tsbtnSave_Click writes the changed fields through
 * SaveDBEntry, reloads the form and refreshes GlobalData. The printer and application colour are
 * written straight away when picked and do not wait for Save.
 */
using System;
using System.Xml.XPath;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Data;

using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.Forms.Verwaltung2.Allgemein
{
    public partial class AllgemeineEinstellungen : UserControl
    {

        #region Konstruktor

        /// <summary>
        /// Order matters here: designer controls first, then defaults, then stored values, then
        /// plugin checks. bindData relies on the defaults already being in place for any key it
        /// leaves alone.
        /// </summary>
        public AllgemeineEinstellungen()
        {
            
            // Creates every field and wires HasChanged to something_HasChanged. The defaults bound
            // below can only be applied once the controls exist.
            this.InitializeComponent();

            #region Felder initialisieren

            //--Initialisieren
            this.hdfCreateStandortToUpper.bindControl(false);
            this.hdfBarcodeLogin.bindControl(false);
            this.hdfReportServer.bindControl(null);
            this.hdfAutoTimeOut.bindControl(15);
            this.hdfInventarStandortTypen.bindControl(-1);
            // The DAL is assigned before bindControl on this list field, because its selection
            // list is loaded from the database with AuswahlBoxSQL. The same order is used for the
            // Buchungsart and Wachabteilung fields.
            this.hdfMengeneinheitID.DAL = GlobalData.DB.DAL;
            this.hdfMengeneinheitID.bindControl(-1);
            this.hdfShowPersonalnummerinFilter.bindControl(true);
            this.hdfAutomatischeInventarnummernvergabe.bindControl(false);
            this.hdfStartInventarnummer.bindControl(null);
            // Accepts one or more digits and nothing else. "0042" passes, while "-5", "4.2" and
            // "12a" fail.
            this.hdfStartInventarnummer.Regel = new Regex("^[0-9][0-9]*$");
            this.hdfStartInventarnummer.RegelToolTip = "Bitte geben Sie einen positiven, " + "ganzzahligen Wert an.";
            this.hdfLetzteInventarnummer.bindControl(null);

            // Any non-empty AuswahlBoxSQL makes tsbtnSave_Click store WertID rather than Wert for
            // this field. The stored value is then the location ID chosen in
            // btnSelectKK_StandortID_Click, not its display text.
            this.hdfKK_StandortID.AuswahlBoxSQL = "fake";
            this.hdfKK_StandortID.bindControl(-1);
            this.hdfKK_PrintPreview.bindControl(true);
            this.hdfKK_PrintBericht.bindControl(true);
            this.hdfKK_PrintBarcodes.bindControl(true);
            this.hdfKK_MengeAusgabe.bindControl(1);
            this.hdfKK_PrintBarcodesRuecknahme.bindControl(true);
            this.hdfKK_MengeRuecknahme.bindControl(1);
            this.hdfKK_Kostenstellenwechsel_erzwingen.bindControl(false);
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.bindControl(false);
            this.hdfKK_Kostenstellenpraefix_Ausgabe.bindControl("KST");
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.bindControl("LBK");
            this.hdfKK_MengeBericht.bindControl(1);
            // This field also has something_HasChanged attached in the designer, so one edit runs
            // both handlers. This one ties the two cost-centre switches together.
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.HasChanged += event_GrundErzwingen;
            

            this.hdfBU_PrintPreview.bindControl(true);
            this.hdfBU_FirmenNummer_Laenge.bindControl(6);
            this.hdfBU_BuchungsartID.DAL = GlobalData.DB.DAL;
            this.hdfBU_BuchungsartID.bindControl(-1);
            this.hdfBU_Preisausgabe.bindControl(false);


            this.hdfWA_UseZenravoPersonal.bindControl(true);
            this.hdfWA_FeldDefinitionIDWachabteilung.DAL = GlobalData.DB.DAL;
            this.hdfWA_FeldDefinitionIDWachabteilung.bindControl(-1);

            this.hdfBC_EnableOpenInventar.bindControl(false);

            this.hdfBC_StandortID.AuswahlBoxSQL = "fake";
            this.hdfBC_StandortID.bindControl(-1);
            
            #endregion

            #region Daten einlesen

            // Overwrites the defaults bound above with whatever TBL_Anwendung holds. Keys with no
            // stored value keep their default.
            this.bindData();

            #endregion

            #region Plugins prüfen

            // A group box that is only hidden stays in flwPanel.Controls. Its fields are still
            // scanned by something_HasChanged and can still be saved by tsbtnSave_Click.
            if (!GlobalData.isPluginLoaded("RaldaTor"))
            {
                //Keine Berechtigung
                this.gbKleiderkammer.Visible = false;
            }

            if (!GlobalData.isPluginLoaded("WeltaZo"))
            {
                //Keine Berechtigung
                this.gbBuchungen.Visible = false;
            }


            if (!GlobalData.isPluginLoaded("ElvaRia"))
            {
                //Keine Berechtigung
                this.gbWache.Visible = false;
            }


            if (!GlobalData.isPluginLoaded("WelroDex"))
            {
                //Keine Berechtigung
                this.gbBarcodeClient.Visible = false;
            }

            if (!GlobalData.isPluginLoaded("QualeVik"))
            {
                //Keine Berechtigung
                this.gbBarcodeDruckerei.Visible = false;
            }

            #endregion

            //Sprache während Programmlaufzeit umstellen
            CTR.Sprache.clsSprache.changeLanguage(this);

        }

        #endregion

        #region Methoden

        /// <summary>
        /// Loads every setting from TBL_Anwendung into its field and is called again after each
        /// save. For most keys an empty or missing value leaves the field as it is. Some keys
        /// instead bind a GlobalData value, and a few bind null. initField is queried once for the
        /// test and again for the value, so each key costs at least two database reads.
        /// </summary>
        public void bindData() 
        {

            #region Zenravo

            // With no stored value, the current GlobalData setting is shown, so the field reflects
            // what the application uses even before the key exists in the table.
            if (!String.IsNullOrEmpty(initField("CreateStandortToUpper")))
                this.hdfCreateStandortToUpper.bindControl(initField("CreateStandortToUpper"));
            else
                this.hdfCreateStandortToUpper.bindControl(GlobalData.CreateStandortToUpper);
            
            if (!String.IsNullOrEmpty(initField("BarcodeLogin")))
                this.hdfBarcodeLogin.bindControl(initField("BarcodeLogin"));
            else
                this.hdfBarcodeLogin.bindControl(GlobalData.AllowBarcodeLogin);

            if (!String.IsNullOrEmpty(initField("ReportServer")))
                this.hdfReportServer.bindControl(initField("ReportServer"));
            else
                this.hdfReportServer.bindControl(GlobalData.ReportServername);

            if (!String.IsNullOrEmpty(initField("AutoTimeOut")))
                this.hdfAutoTimeOut.bindControl(initField("AutoTimeOut"));
            else
                this.hdfAutoTimeOut.bindControl(GlobalData.AutoTimeOut);

            // Stored as a comma-separated list of IDs. With no stored value, the list is built
            // from GlobalData.InventarStandortTypen.
            if (!String.IsNullOrEmpty(initField("InventarStandortTypen")))
            {
                this.hdfInventarStandortTypen.bindControl(initField("InventarStandortTypen"));
            }
            else
            {
                String strInventarStandortTypen = "";

                // For the IDs {1, 4, 7}, the loop produces "1,4,7,", and the trailing comma is
                // removed below to give "1,4,7". An empty list yields "", which has no comma to
                // trim.
                foreach (int i in GlobalData.InventarStandortTypen)
                {
                    strInventarStandortTypen += i.ToString() + ",";
                }

                if (strInventarStandortTypen.EndsWith(","))
                    strInventarStandortTypen = strInventarStandortTypen.Substring(0, strInventarStandortTypen.Length - 1);

                this.hdfInventarStandortTypen.bindControl(strInventarStandortTypen);
            }

            //Mengeneinheit
            if (!String.IsNullOrEmpty(initField("MengeneinheitID")))
            {

                // Reads the whole unit table with the field's own list query and searches it for
                // the stored ID.
                String strSelectStatement1 = hdfMengeneinheitID.AuswahlBoxSQL;

                DataAccessParameterCollection dpc1 = new DataAccessParameterCollection();


                DataTable dt1 = GlobalData.DB.DAL.getDataTable(strSelectStatement1, dpc1);

                if (dt1.Rows.Count > 0)
                {
                    // An ID of zero or less, or an ID not present in the table, leaves the field
                    // at the constructor default of -1. The stored text has to be numeric for
                    // Convert.ToInt32.
                    if (Convert.ToInt32(initField("MengeneinheitID")) > 0)
                    {
                        foreach (DataRow dr in dt1.Rows)
                        {
                            if (dr["ID"] != null)
                            {
                                // Binds the ID together with the readable Bezeichnung, so the
                                // field shows the name while WertID carries the number that gets
                                // saved.
                                if (Convert.ToInt32(dr["ID"].ToString()).Equals(Convert.ToInt32(initField("MengeneinheitID"))))
                                {
                                    this.hdfMengeneinheitID.bindControl(Convert.ToInt32(dr["ID"].ToString()), dr["Bezeichnung"].ToString());
                                    break;
                                }
                            }

                        }
                    }
                }

            }

            //Personalnummern im Filter anzeigen
            if (!String.IsNullOrEmpty(initField("ShowPersonalnummerInFilter")))
            {
                this.hdfShowPersonalnummerinFilter.bindControl(initField("ShowPersonalnummerInFilter"));                
            }

            //Inventarnummernvergabe
            if (!String.IsNullOrEmpty(initField("AutomatischeInventarnummernvergabe")))
            {
                this.hdfAutomatischeInventarnummernvergabe.bindControl(initField("AutomatischeInventarnummernvergabe"));
                // Only the text "true", in any casing, parses as true. Any other stored value
                // leaves valBool false and disables the start-number field. If the key is missing,
                // the enabled state is not changed at all.
                bool valBool = false;
                Boolean.TryParse(initField("AutomatischeInventarnummernvergabe"), out valBool);
                if (!valBool)
                    this.hdfStartInventarnummer.Enabled = false;
                else
                    this.hdfStartInventarnummer.Enabled = true;
            }            

            //Start Inventarnummer
            if (!String.IsNullOrEmpty(initField("StartInventarnummer")))
            {
                this.hdfStartInventarnummer.bindControl(initField("StartInventarnummer"));
            }
            else
            {
                this.hdfStartInventarnummer.bindControl(null);
            }

            //Letzte Inventarnummer
            if (!String.IsNullOrEmpty(initField("LetzteInventarnummer")))
            {
                this.hdfLetzteInventarnummer.bindControl(initField("LetzteInventarnummer"));
            }
            else
            {
                this.hdfLetzteInventarnummer.bindControl(null);
            }

            //Anwendungsfarbe
            if (!String.IsNullOrEmpty(initField("HI2_Farbe")))
            {
                // The colour is stored as the signed ARGB integer from Color.ToArgb; opaque red,
                // for example, is stored as -65536. If parsing fails, TryParse sets the value to
                // 0, and Color.FromArgb(0) is fully transparent black.
                Int32 intHI2Farbe = -1;
                Int32.TryParse(initField("HI2_Farbe"), out intHI2Farbe);
                Color colHI2Farbe = Color.FromArgb(intHI2Farbe);
                            
                this.lnkAnwendungsfarbe.BackColor = colHI2Farbe;
            }

            #endregion

            #region Kleiderkammer

            //Standort
            if (!String.IsNullOrEmpty(initField("KK_StandortID")))
            {

                // The location is only bound when the text parses, the location exists in
                // GlobalData.Standorte, and it has a non-empty BezeichnungKomplett. Every other
                // case clears the field to null.
                Int32 intStandortID = 0;

                if (Int32.TryParse(initField("KK_StandortID"), out intStandortID))
                {

                    if (GlobalData.Standorte.Get(intStandortID) != null)
                    {

                        String strStandort = GlobalData.Standorte.Get(intStandortID).BezeichnungKomplett;

                        if (!String.IsNullOrEmpty(strStandort))
                        {
                            // Binds the ID with the full location name. tsbtnSave_Click later
                            // saves the ID, because AuswahlBoxSQL was set to a non-empty value in
                            // the constructor.
                            this.hdfKK_StandortID.bindControl(intStandortID, strStandort);
                        }
                        else
                        {
                            this.hdfKK_StandortID.bindControl(null);
                        }

                    }
                    else
                    {
                        this.hdfKK_StandortID.bindControl(null);
                    }

                }
                else
                {
                    this.hdfKK_StandortID.bindControl(null);
                }

            }

            //Kleiderkammer_Preview
            if (!String.IsNullOrEmpty(initField("KK_PrintPreview")))
                this.hdfKK_PrintPreview.bindControl(initField("KK_PrintPreview"));

            if (!String.IsNullOrEmpty(initField("KK_PrintBericht")))
                this.hdfKK_PrintBericht.bindControl(initField("KK_PrintBericht"));

            //Kleiderkammer_Ausgabe
            if (!String.IsNullOrEmpty(initField("KK_PrintBarcodes")))
                this.hdfKK_PrintBarcodes.bindControl(initField("KK_PrintBarcodes"));
            if (!String.IsNullOrEmpty(initField("KK_MengeAusgabe")))
                this.hdfKK_MengeAusgabe.bindControl(initField("KK_MengeAusgabe"));

            //Kleiderkammer_Ruecknahme
            if (!String.IsNullOrEmpty(initField("KK_PrintBarcodesRuecknahme")))
                this.hdfKK_PrintBarcodesRuecknahme.bindControl(initField("KK_PrintBarcodesRuecknahme"));
            if (!String.IsNullOrEmpty(initField("KK_MengeRuecknahme")))
                this.hdfKK_MengeRuecknahme.bindControl(initField("KK_MengeRuecknahme"));            
            
            //Kleiderkammer_Kostenstellenwechsel
            if (!String.IsNullOrEmpty(initField("KK_Kostenstellenwechsel_erzwingen")))
                this.hdfKK_Kostenstellenwechsel_erzwingen.bindControl(initField("KK_Kostenstellenwechsel_erzwingen"));
            else
                this.hdfKK_Kostenstellenwechsel_erzwingen.bindControl(GlobalData.KostenstellenWechselErzwingen);

            if (!String.IsNullOrEmpty(initField("KK_Kostenstellenwechsel_Grund_erzwingen")))
                this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.bindControl(initField("KK_Kostenstellenwechsel_Grund_erzwingen"));
            else
                this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.bindControl(GlobalData.KostenstellenWechsel_GrundErzwingen);

            if (!String.IsNullOrEmpty(initField("KK_Kostenstellenpraefix_Ausgabe")))
                this.hdfKK_Kostenstellenpraefix_Ausgabe.bindControl(initField("KK_Kostenstellenpraefix_Ausgabe"));

            if (!String.IsNullOrEmpty(initField("KK_Kostenstellenpraefix_Ruecknahme")))
                this.hdfKK_Kostenstellenpraefix_Ruecknahme.bindControl(initField("KK_Kostenstellenpraefix_Ruecknahme"));

            //Berichtkopien
            if (!String.IsNullOrEmpty(initField("KK_MengeBericht")))
                this.hdfKK_MengeBericht.bindControl(initField("KK_MengeBericht"));

            #endregion

            #region Buchungen

            //Druckvorschau
            if (!String.IsNullOrEmpty(initField("BU_PrintPreview")))
                this.hdfBU_PrintPreview.bindControl(initField("BU_PrintPreview"));

            //Anzahl Stellen für die lokale Nummerierung
            if (!String.IsNullOrEmpty(initField("BU_FirmenNummer_Laenge")))
                this.hdfBU_FirmenNummer_Laenge.bindControl(initField("BU_FirmenNummer_Laenge"));

            //Standard Buchungsart
            if (!String.IsNullOrEmpty(initField("BU_BuchungsartID")))
            {
                String strSelectStatement1 = hdfBU_BuchungsartID.AuswahlBoxSQL;

                DataAccessParameterCollection dpc1 = new DataAccessParameterCollection();

                DataTable dt1 = GlobalData.DB.DAL.getDataTable(strSelectStatement1, dpc1);

                if (dt1.Rows.Count > 0)
                {
                    // Same lookup as for MengeneinheitID: the stored ID is only shown if it is
                    // positive and appears in bTBL_BUCHUNGSTYPEN. Otherwise the field keeps -1.
                    if (Convert.ToInt32(initField("BU_BuchungsartID")) > 0)
                    {
                        foreach (DataRow dr in dt1.Rows)
                        {
                            if (dr["ID"] != null)
                            {
                                if (Convert.ToInt32(dr["ID"].ToString()).Equals(Convert.ToInt32(initField("BU_BuchungsartID"))))
                                {
                                    this.hdfBU_BuchungsartID.bindControl(Convert.ToInt32(dr["ID"].ToString()), dr["buchungstyp"].ToString());
                                    break;
                                }
                            }

                        }
                    }
                }

            }

            //Preisausgabe
            if (!String.IsNullOrEmpty(initField("BU_Preisausgabe")))
                this.hdfBU_Preisausgabe.bindControl(initField("BU_Preisausgabe"));
            #endregion

            #region Wache

            //Verwendung Personalstamm
            if (!String.IsNullOrEmpty(initField("WA_UseZenravoPersonal")))
                this.hdfWA_UseZenravoPersonal.bindControl(initField("WA_UseZenravoPersonal"));

            //Personalfeld für Wachabteilung
            if (!String.IsNullOrEmpty(initField("WA_FeldDefinitionIDWachabteilung")))
            {
                // The list query comes from the control's resources. The result is searched for
                // the stored ID, and the row's Name is shown.
                String strSelectStatement1 = hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxSQL;

                DataAccessParameterCollection dpc1 = new DataAccessParameterCollection();

                DataTable dt1 = GlobalData.DB.DAL.getDataTable(strSelectStatement1, dpc1);

                if (dt1.Rows.Count > 0)
                {
                    if (Convert.ToInt32(initField("WA_FeldDefinitionIDWachabteilung")) > 0)
                    {
                        foreach (DataRow dr in dt1.Rows)
                        {
                            if (dr["ID"] != null)
                            {
                                if (Convert.ToInt32(dr["ID"].ToString()).Equals(Convert.ToInt32(initField("WA_FeldDefinitionIDWachabteilung"))))
                                {
                                    this.hdfWA_FeldDefinitionIDWachabteilung.bindControl(Convert.ToInt32(dr["ID"].ToString()), dr["Name"].ToString());
                                    break;
                                }
                            }

                        }
                    }
                }

            }
            
            //Headerfelder
            if (!String.IsNullOrEmpty(initField("WA_HeaderFeldBezeichnung1")))
                this.hdfWA_FeldHeader1.bindControl(initField("WA_HeaderFeldBezeichnung1"));
            
            if (!String.IsNullOrEmpty(initField("WA_HeaderFeldBezeichnung2")))
                this.hdfWA_FeldHeader2.bindControl(initField("WA_HeaderFeldBezeichnung2"));

            if (!String.IsNullOrEmpty(initField("WA_HeaderFeldBezeichnung3")))
                this.hdfWA_FeldHeader3.bindControl(initField("WA_HeaderFeldBezeichnung3"));
            
            if (!String.IsNullOrEmpty(initField("WA_HeaderFeldBezeichnung4")))
                this.hdfWA_FeldHeader4.bindControl(initField("WA_HeaderFeldBezeichnung4"));

            if (!String.IsNullOrEmpty(initField("WA_HeaderFeldBezeichnung5")))
                this.hdfWA_FeldHeader5.bindControl(initField("WA_HeaderFeldBezeichnung5"));

            if (!String.IsNullOrEmpty(initField("WA_HeaderFeldBezeichnung6")))
                this.hdfWA_FeldHeader6.bindControl(initField("WA_HeaderFeldBezeichnung6"));

            if (!String.IsNullOrEmpty(initField("WA_HeaderFeldBezeichnung7")))
                this.hdfWA_FeldHeader7.bindControl(initField("WA_HeaderFeldBezeichnung7"));

            #endregion

            #region Barcode Client

            //Inventar öffnen erlauben
            if (!String.IsNullOrEmpty(initField("BC_EnableOpenInventar")))
                this.hdfBC_EnableOpenInventar.bindControl(initField("BC_EnableOpenInventar"));

            //Standort für Barcode Client
            if (!String.IsNullOrEmpty(initField("BC_StandortID")))
            {

                
                // The stored text goes through Convert.ToInt32, so it must be numeric here. The
                // location is bound only if it exists and its Bezeichnung is not null, and the
                // displayed text is BezeichnungKomplett.
                Standort Standorte = GlobalData.Standorte.Get(Convert.ToInt32(initField("BC_StandortID")));
                if (Standorte != null)
                {
                    if (Standorte.Bezeichnung != null)
                    {
                        this.hdfBC_StandortID.bindControl(Convert.ToInt32(initField("BC_StandortID")), Standorte.BezeichnungKomplett);
                    }
                    else
                    {
                        this.hdfBC_StandortID.bindControl(null);
                    }
                }
                else
                {
                    this.hdfBC_StandortID.bindControl(null);
                }

            }            
            #endregion

            #region Barcode Druckerei

            // The printer is not a HuDatenfeldDyn, so it is shown as the link text. Without a
            // stored name, the designer text "bitte wählen" stays.
            if (!String.IsNullOrEmpty(initField("BD_PrinterName")))
                this.lnkDruckerBarcodeDruckerei.Text = initField("BD_PrinterName");

            #endregion

        }

        /// <summary>
        /// Returns the Wert column of the TBL_Anwendung row whose Schluessel equals the given key.
        /// The key is passed as a parameter, never concatenated into the SQL. The result is tested
        /// with IsNullOrEmpty, so a missing row and an empty value are treated the same way.
        /// </summary>
        private static String initField(String strFieldName)
        {
            
            DataAccessParameterCollection dpc1 = new DataAccessParameterCollection();

            dpc1.Add("Schluessel", strFieldName, SqlDbType.VarChar);

            return GlobalData.DB.DAL.getScalar("SELECT Wert FROM TBL_Anwendung WHERE Schluessel = @Schluessel", dpc1);

        }

        #region Layoutmethoden

        /// <summary>
        /// Stretches each group box to the panel width less 8 pixels. A panel 837 wide, for
        /// example, gives boxes 829 wide. The list is fixed, so a new group box needs its own line
        /// here.
        /// </summary>
        private void flwPanel_Resize(object sender, EventArgs e)
        {
            this.gbZenravo.Width = flwPanel.Width - 8;
            this.gbKleiderkammer.Width = flwPanel.Width - 8;
            this.gbBuchungen.Width = flwPanel.Width - 8;
            this.gbWache.Width = flwPanel.Width - 8;
            this.gbBarcodeClient.Width = flwPanel.Width - 8;
            this.gbBarcodeDruckerei.Width = flwPanel.Width - 8;
        }

        #endregion

        #region Events

        /// <summary>
        /// Enables Save only when no scanned field reports IstKorrekt false and at least one
        /// reports WurdeGeaendert. Any single edit therefore re-checks the whole form, not just the
        /// sender.
        /// </summary>
        private void something_HasChanged(object sender, EventArgs e)
        {
            bool IsOK = true;

            bool blnHasChanged = false;

            foreach (Control c1 in this.flwPanel.Controls)
            {
                if (c1.GetType() == typeof(GroupBox))
                {
                    foreach (Control c2 in c1.Controls)
                    {
                        // The exact type match skips controls derived from HuDatenfeldDyn, as well
                        // as buttons, labels and link labels inside the boxes.
                        if (c2.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                        {
                            ZenraVo.CTR.HuDatenfeldDyn hdf1;
                            hdf1 = (ZenraVo.CTR.HuDatenfeldDyn)c2;

                            if (!hdf1.IstKorrekt)
                            {
                                IsOK = false;

                                // This stops the scan of the current group box only. Later group
                                // boxes are still visited, and their changes can still set
                                // blnHasChanged.
                                break;
                            }
                            else
                            {

                                if (hdf1.WurdeGeaendert)
                                {
                                    blnHasChanged = true;
                                }

                            }
                        }
                    }
                }
            }

            if (IsOK)
            {
                this.tsbtnSave.Enabled = true;
            }
            else
            {
                this.tsbtnSave.Enabled = false;
            }

            // Applied after the validity check, so an unchanged form keeps Save disabled even when
            // every field is correct.
            if (!blnHasChanged)
            {
                this.tsbtnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Upserts one key in TBL_Anwendung. It counts the rows with that key, inserts if there are
        /// none, and otherwise updates every matching row. If the count comes back null or empty,
        /// nothing is written.
        /// </summary>
        private void SaveDBEntry(String strFieldName, String strValue)
        {

            DataAccessParameterCollection dpc1 = new DataAccessParameterCollection();

            String strSelectStatement = "SELECT COUNT (*) FROM TBL_Anwendung " +
                "WHERE Schluessel = @Schluessel";

            dpc1.Add("Schluessel", strFieldName, SqlDbType.VarChar);

            String strAnzahl = GlobalData.DB.DAL.getScalar(strSelectStatement, dpc1);

            // Lets the form process pending window messages between the count query and the write.
            System.Windows.Forms.Application.DoEvents();

            if (strAnzahl != null && !strAnzahl.Equals(""))
            {
                int intAnzahl = Convert.ToInt32(strAnzahl);

                if (intAnzahl < 1)
                {
                    dpc1 = new DataAccessParameterCollection();
                    strSelectStatement = "INSERT INTO TBL_Anwendung (Schluessel,Wert) VALUES (@Schluessel,@Wert)";

                    dpc1.Add("Schluessel", strFieldName, SqlDbType.VarChar);
                    dpc1.Add("Wert", strValue, SqlDbType.VarChar);

                    GlobalData.DB.DAL.getScalar(strSelectStatement, dpc1);
                }
                else
                {
                    dpc1 = new DataAccessParameterCollection();
                    strSelectStatement = "UPDATE TBL_Anwendung " +
                        "SET Wert = @Wert WHERE Schluessel = @Schluessel";

                    dpc1.Add("Schluessel", strFieldName, SqlDbType.VarChar);
                    dpc1.Add("Wert", strValue, SqlDbType.VarChar);

                    GlobalData.DB.DAL.getScalar(strSelectStatement, dpc1);

                }
            }
        }

        /// <summary>
        /// Writes each field that is both valid and changed, using its Tag as the key. Fields
        /// without a Tag are skipped.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {

            foreach (Control c1 in this.flwPanel.Controls)
            {
                if (c1.GetType() == typeof(GroupBox))
                {

                    foreach (Control c2 in c1.Controls)
                    {
                        if (c2.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                        {
                            ZenraVo.CTR.HuDatenfeldDyn hdf1 = (ZenraVo.CTR.HuDatenfeldDyn)c2;

                            if (hdf1.IstKorrekt && hdf1.WurdeGeaendert)
                            {

                                if (hdf1.Tag != null)
                                {

                                    // A field without a list query saves its Wert. A null Wert is
                                    // written as the empty string, which bindData then treats as
                                    // "not set".
                                    if (String.IsNullOrEmpty(hdf1.AuswahlBoxSQL))
                                    {
                                        if (hdf1.Wert != null)
                                        {
                                            this.SaveDBEntry(hdf1.Tag.ToString(), hdf1.Wert.ToString());
                                        }
                                        else
                                        {
                                            this.SaveDBEntry(hdf1.Tag.ToString(), "");
                                        }
                                    }
                                    else
                                    {
                                        // List and location fields save their WertID. They fall
                                        // back to Wert only when no ID is set.
                                        if (hdf1.WertID != null)
                                        {
                                            this.SaveDBEntry(hdf1.Tag.ToString(), hdf1.WertID.ToString());
                                        }
                                        else
                                        {
                                            this.SaveDBEntry(hdf1.Tag.ToString(), hdf1.Wert.ToString());
                                        }
                                    }

                                }

                            }

                        }
                    }

                }

            }

            // Disables Save first, then reloads every field from the table, so the form shows what
            // was actually stored. After that, GlobalData picks up the new settings.
            this.tsbtnSave.Enabled = false;
            this.bindData();
            GlobalData.RefreshGlobalDBSettings();
        }

        /// <summary>
        /// Lets the user pick the clothing-store location in a selection dialog that is given the
        /// known locations and the user rights. After OK, the ID and the full name are written into
        /// the field.
        /// </summary>
        private void btnSelectKK_StandortID_Click(object sender, EventArgs e)
        {

            ZenraVo.CTR.frmDatenSelektionStandort2 frmDatenSelektionStandort1
                = new CTR.frmDatenSelektionStandort2(GlobalData.Standorte, GlobalData.UserRights);

            frmDatenSelektionStandort1.DAL = GlobalData.DB.DAL;
            

            if (frmDatenSelektionStandort1.ShowDialog() == DialogResult.OK)
            {
                if (frmDatenSelektionStandort1.SelectedValue != null)
                {
                    this.hdfKK_StandortID.WertID = frmDatenSelektionStandort1.SelectedValue.ID;
                    this.hdfKK_StandortID.Wert = frmDatenSelektionStandort1.SelectedValue.BezeichnungKomplett.ToString();

                    // Called directly so that the Save button state is re-evaluated after the
                    // dialog has set the values.
                    this.something_HasChanged(this, new EventArgs());
                }
            }

        }

        /// <summary>
        /// Same as the clothing-store picker, but for the BarcodeClient location field.
        /// </summary>
        private void btnSelectBC_StandortID_Click(object sender, EventArgs e)
        {

            ZenraVo.CTR.frmDatenSelektionStandort2 frmDatenSelektionStandort1
                = new CTR.frmDatenSelektionStandort2(GlobalData.Standorte, GlobalData.UserRights);

            frmDatenSelektionStandort1.DAL = GlobalData.DB.DAL;


            if (frmDatenSelektionStandort1.ShowDialog() == DialogResult.OK)
            {
                if (frmDatenSelektionStandort1.SelectedValue != null)
                {
                    this.hdfBC_StandortID.WertID = frmDatenSelektionStandort1.SelectedValue.ID;
                    this.hdfBC_StandortID.Wert = frmDatenSelektionStandort1.SelectedValue.BezeichnungKomplett.ToString();

                    this.something_HasChanged(this, new EventArgs());
                }
            }

        }



        /// <summary>
        /// Clears the printer at once, without the Save button. An empty value makes bindData keep
        /// the "bitte wählen" text.
        /// </summary>
        private void pbDeleteDruckerBarcodeDruckerei_Click(object sender, EventArgs e)
        {
            this.lnkDruckerBarcodeDruckerei.Text = "bitte wählen";
            this.SaveDBEntry("BD_PrinterName", "");
        }

        /// <summary>
        /// Opens the printer dialog and stores the chosen printer name immediately under
        /// BD_PrinterName, then reloads GlobalData settings. Cancelling changes nothing.
        /// </summary>
        private void lnkDruckerBarcodeDruckerei_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            PrintDialog pd1 = new PrintDialog();
            pd1.UseEXDialog = true;

            if (pd1.ShowDialog() == DialogResult.OK)
            {
                this.lnkDruckerBarcodeDruckerei.Text = pd1.PrinterSettings.PrinterName;
                this.SaveDBEntry("BD_PrinterName", pd1.PrinterSettings.PrinterName);
                GlobalData.RefreshGlobalDBSettings();
            }
        }

        private void hdfAutomatischeInventarnummernvergabe_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the application colour at once. The empty value makes bindData skip the colour
        /// branch, and the link keeps WhiteSmoke.
        /// </summary>
        private void pbClearAnwendungsfarbe_Click(object sender, EventArgs e)
        {
            this.lnkAnwendungsfarbe.Text = "bitte wählen";
            this.lnkAnwendungsfarbe.BackColor = Color.WhiteSmoke;
            this.SaveDBEntry("HI2_Farbe", "");
            GlobalData.RefreshGlobalDBSettings();
            GlobalData.RefreshHI2Farbe();
        }

        private void lnkAnwendungsfarbe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Windows.Forms.ColorDialog cd1 = new ColorDialog();
            if (cd1.ShowDialog() == DialogResult.OK)
            {
                this.lnkAnwendungsfarbe.BackColor = cd1.Color;
                // Stored as the signed ARGB integer text, which is exactly what bindData parses
                // back with Int32.TryParse and Color.FromArgb.
                this.SaveDBEntry("HI2_Farbe", cd1.Color.ToArgb().ToString());
                GlobalData.RefreshGlobalDBSettings();
                GlobalData.RefreshHI2Farbe();
            }
        }

        /// <summary>
        /// Keeps the two cost-centre rules consistent. When a reason is required, the cost-centre
        /// change is switched on and locked; when it is not, the change switch is unlocked but
        /// keeps its current value.
        /// </summary>
        private void event_GrundErzwingen(Object sender, EventArgs e)
        {
            // Wert has to hold a boxed bool here for the cast to succeed.
            if ((bool)this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Wert)
            {
                this.hdfKK_Kostenstellenwechsel_erzwingen.Wert = true;
                this.hdfKK_Kostenstellenwechsel_erzwingen.Enabled = false;
            }
            else
            {
                this.hdfKK_Kostenstellenwechsel_erzwingen.Enabled = true;
            }
        }

        #endregion

        #endregion
    }
}
