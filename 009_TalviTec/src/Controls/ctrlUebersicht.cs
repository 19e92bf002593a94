/*
 * Shows work reports from AB_HAUPTBUCHUNGEN in a list view grouped by booking type, and lets the
 * user open, create, close, delete and export them. Setting DAL builds the list groups from
 * MOD_Buchungsarten. LoadData applies the user's rights to the toolbar, and loadBuchungen then
 * queries the reports, rebuilds the columns, hides columns according to configuration, and fills
 * both the items and the closed-status map. Double-click, "Bearbeiten" and the new button raise
 * the private OpenExisting event, whose handler opens a ctrlDetails tab through the host. Closing
 * and deleting act on each selected item, notify the content manager and then reload. DAL and Host
 * must both be set before LoadData, because the load path dereferences both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using TalviTec.BLL;
using ElnoNoIvContent.Contract;
using TalviTec.Forms;
using ZenraVo.CTR;

namespace TalviTec.Controls
{
    public partial class ctrlUebersicht : UserControl, ZenraVo.ITF.IContentNotifier
    {
        /// <summary>
        /// Backing field for DAL. It stays null until the property is set, and the load, export and
        /// close paths call methods on it directly.
        /// </summary>
        private ZenraVo.DAL.DataAccessSQLClient dal = null;
        /// <summary>
        /// DAL property for the control can be changed any time
        /// </summary>
        public ZenraVo.DAL.DataAccessSQLClient DAL
        {
            get
            {
                return dal;
            }
            set
            {
                // The booking-type query takes no parameters, so this collection stays empty.
                ZenraVo.DAL.DataAccessParameterCollection dap = new ZenraVo.DAL.DataAccessParameterCollection();
                dal = value;

                // Rebuilds the groups on every assignment. The fallback group with key "-1" is
                // added first, and loadBuchungen puts rows whose booking type has no matching
                // group into it.
                this.huDlvBuchungen.Groups.Clear();
                this.huDlvBuchungen.Groups.Add("-1", "Unbekannt");
                if (dal != null)
                {
                    // Reset so that repeated assignments do not append to an earlier list.
                    strBuchungsArtenIDs = "";
                    DataTable dt = dal.getDataTable("SELECT MOD_Buchungsarten.ID, MOD_Buchungsarten.Name FROM MOD_Buchungsarten", dap);
                    foreach (DataRow dr in dt.Rows)
                    {
                        string strBuchungsartID = dr["ID"].ToString();
                        string strBuchungsartName = dr["Name"].ToString();
                        // The group key is the ID as text, which lets loadBuchungen find the group
                        // with dr["BuchungsartID"].ToString().
                        this.huDlvBuchungen.Groups.Add(strBuchungsartID, strBuchungsartName);

                        // Builds a comma list. IDs 3 and 7 give "3,7," here, which the trim below
                        // turns into "3,7". With no rows the list stays "".
                        strBuchungsArtenIDs += strBuchungsartID + ",";
                    }
                    strBuchungsArtenIDs = strBuchungsArtenIDs.TrimEnd(new char[] { ',' });
                }
                else { strBuchungsArtenIDs = "-1"; }
            }
        }

        /// <summary>
        /// Backing field for Host. It supplies user rights, the user ID and tab creation, and
        /// LoadData and the context menu use it without a null check.
        /// </summary>
        private ZenraVo.ITF.IPluginHost host = null;
        /// <summary>
        /// PluginHost property for the control can be changed any time
        /// </summary>
        public ZenraVo.ITF.IPluginHost Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }


        /// <summary>
        /// Comma-separated booking-type IDs, written by the DAL setter, or "-1" when DAL is set to
        /// null.
        /// </summary>
        string strBuchungsArtenIDs = "";
        /// <summary>
        /// -1 means no inventory filter. Only values greater than 0 restrict the queries and switch
        /// the group condition to AND.
        /// </summary>
        int InventarID = -1;
        /// <summary>
        /// filter InventarID can be changed any time
        /// </summary>
        public int InventarIDFilter
        {
            get
            {
                return InventarID;
            }
            set
            {
                InventarID = value;
            }
        }

        /// <summary>
        /// Temporary ID for new reports. It starts at -1 and is post-decremented on each click of
        /// the new button, so successive new tabs get -1, -2 and so on.
        /// </summary>
        int NewID = -1;

        /// <summary>
        /// Event which can receive the ID of an opened item
        /// </summary>
        private event OpenExistingEventHandler OpenExisting;

        /// <summary>
        /// Event which can receive the answer of the component
        /// </summary>
        public event EventHandler OnClose;

        /// <summary>
        /// Maps each listed report ID to true when it is closed. It is null until the first
        /// loadBuchungen, which is why the context menu checks it for null.
        /// </summary>
        private Dictionary<int, bool> statusArbeitsberichte = null;

        /// <summary>
        /// constructor
        /// </summary>
        public ctrlUebersicht()
        {
            // The order of the images added below sets the ImageIndex values: 0 for OK, 1 for
            // Anzeigen and 2 for Warnung. loadBuchungen uses 0 for closed reports and 1 for open
            // ones.
            InitializeComponent();

            imgLst.Images.Add(Properties.Resources.OK);
            imgLst.Images.Add(Properties.Resources.Anzeigen);
            imgLst.Images.Add(Properties.Resources.Warnung);
        }

        /// <summary>
        /// Load Event for control
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ctrlUebersicht_Load(object sender, EventArgs e)
        {
            // OpenExisting is only invoked when it is non-null. Before this handler is attached,
            // double-click, "Bearbeiten" and the new button therefore open nothing.
            OpenExisting += new OpenExistingEventHandler(ctrlUebersicht_OpenExisting);
        }

        /// <summary>
        /// This method loads the data
        /// </summary>
        public void LoadData()
        {
            // The same right controls the new button and its separator together.
            if (host.UserRights.hasObjectRight("Function", "open", "AddArbeitsbericht"))
            {
                tsbtnNew.Visible = true;
                toolStripSeparator1.Visible = true;
            }
            else
            {
                tsbtnNew.Visible = false;
                toolStripSeparator1.Visible = false;
            }
            // loadBuchungen adds items without clearing them, so the clear must come first.
            huDlvBuchungen.Items.Clear();
            loadBuchungen();
            // Called with null arguments to update the history menu item. After the clear nothing
            // is selected, so the item is disabled.
            huDlvBuchungen_SelectedIndexChanged(null, null);
        }

        //============================================================
        /// <summary>
        /// Loads Bookings
        /// </summary>
        private void loadBuchungen()
        {
            // Collects the parameters of the optional inventory and group conditions.
            DataAccessParameterCollection dap = new DataAccessParameterCollection();
            // Column order matters, because each column takes its width from iWidth by position.
            // Berichtsnummer falls back to the ID as text when ExterneReferenz is null or empty.
            // Kosten adds the sum of Menge*Preis from consumed material to the sum of Preis from
            // working times, each defaulting to 0. Material 2×5 plus working times of 30 gives 40.
            string strSQLSelect = "SELECT  ID AS Nummer, " +
                        "(CASE WHEN ExterneReferenz IS NULL OR ExterneReferenz = '' " +
                            "then (SELECT CONVERT(varchar(10),ID)) Else ExterneReferenz END) as Berichtsnummer, " +
                        "BuchungsartID,  " +
                        "(SELECT Bezeichnung FROM MOD_AB_DRINGLICHKEITEN WHERE ID = AB_HAUPTBUCHUNGEN.DringlichkeitID) AS Dringlichkeit, " +
                        "(SELECT Name FROM MOD_AB_BERICHTSSTATUS WHERE (ID = AB_HAUPTBUCHUNGEN.Berichtsstatus)) AS Berichtsstatus," +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE (ID = AB_HAUPTBUCHUNGEN.AngenommenVon)) AS Bearbeiter, " +
                        "(SELECT Inventarnummer FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarnummer, " +
                        "(SELECT Bezeichnung FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarbezeichnung, " +
                        "ISNULL((SELECT     Name FROM MOD_BUCHUNGSARTEN WHERE (ID = AB_HAUPTBUCHUNGEN.BuchungsartID)), 'Unbekannt') AS Buchungsart, " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = ErstelltVon) AS [Erstellt von], " +
                        "ErstelltDatum AS [Erstellt am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = GemeldetVon) AS [Gemeldet von], " +
                        "GemeldetDatum AS [Gemeldet am], " +
                        "CASE WHEN DurchzufuehrenVon is not null then " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchzufuehrenVon) " +
                        "ELSE (SELECT Bezeichnung FROM pTBL_PERSONALGRUPPEN WHERE ID = DurchzufuehrenVonGruppe) END AS [Durchzuführen von], " +
                        "DurchzufuehrenDatum AS [Durchzuführen am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchgefuehrtVon) AS [Durchgeführt von], " +
                        "DurchgefuehrtDatum AS [Durchgeführt am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = AbgenommenVon) AS [Abgenommen von], " +
                        "AbgenommenDatum AS [Abgenommen am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = AbgeschlossenVon) AS [Abgeschlossen von], " +
                        "AbgeschlossenDatum AS [Abgeschlossen am], " +
                        "Art, Buchungsnummer, " +
                        "(SELECT Firma FROM TBL_KONTAKTE WHERE ID = FirmaID) AS Firma, " +
                        "Status, " +
                        "(ISNULL((SELECT SUM(Menge * Preis) FROM AB_VERBRAUCHSMATERIAL GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0) + ISNULL((SELECT SUM(Preis) FROM AB_ARBEITSZEITEN GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0)) AS Kosten " +
                        "FROM AB_HAUPTBUCHUNGEN ";

            // The inventory filter must be appended before gruppenBedingung, because that method
            // decides between WHERE and AND from the same property.
            if (InventarIDFilter > 0)
            {
                strSQLSelect += "WHERE InventarID = @InventarID "; 
                dap.Add("@InventarID", InventarIDFilter, SqlDbType.Int);
            }

            //Berechtigungen
            strSQLSelect += gruppenBedingung(dap);

            // ORDER BY has to come after every condition, so it is appended last.
            strSQLSelect += "ORDER BY ID";
            DataTable dtOut = dal.getDataTable(strSQLSelect, dap);

            //============
            int[] iWidth = { 30, 70, 70, 0, 75, 100, 120, 100, 120, 120, 100, 100, 120, 100, 120, 105, 120, 100, 120, 100, 120, 100, 70, 120, 180, 80, 60 };
            // iWidth has 27 entries: the first belongs to the blank leading column and the rest to
            // the 26 query columns in order. BuchungsartID, the fourth entry, gets width 0. A new
            // query column needs a new width entry, or iWidth[pos++] runs past the end of the
            // array.
            int pos = 0;

            // The columns are rebuilt on every load from the result's columns.
            huDlvBuchungen.Columns.Clear();
            // The leading blank column holds the item text and icon. The data values follow as
            // subitems, so subitem index = data column index + 1.
            huDlvBuchungen.Columns.Add("", iWidth[pos++]);
            foreach (DataColumn dc in dtOut.Columns)
            {
                // The name is set to the caption so that the width lookups below, such as
                // Columns["Nummer"], find the column.
                ColumnHeader ch = huDlvBuchungen.Columns.Add(dc.Caption, iWidth[pos++]);
                ch.Name = dc.Caption;
                // Only columns whose .NET type is Decimal are right-aligned.
                if (dc.DataType.Name == "Decimal")
                {
                    ch.TextAlign = HorizontalAlignment.Right;
                }
            }


            // Key/value configuration rows, read through GetBoolWertFromDataTable to decide which
            // columns stay visible.
            DataTable configTable = GlobalData.DBArbeitsberichte.getArbeitsberichteAllgemeinKonfig();

            // bei der Verwendung der Störung soll die komplette Spalte "Nummer" weggelassen werden
            // ansonsten nur die Spalte "Berichtsnummer", die übergeben SQL-Abfrage bestimmt welche Spalte gelöscht werden muss.
            if (ZenraVo.BLL.Global.IsStoerungAktiv)
            {
                // Columns are hidden by setting their width to 0, not by removing them. This keeps
                // the subitem positions aligned with the query columns.
                huDlvBuchungen.Columns["Nummer"].Width = 0;
            }
            else
            {

                // Without the fault mode the report number column is hidden and Nummer stays
                // visible.
                huDlvBuchungen.Columns["Berichtsnummer"].Width = 0;

                //Berichtsstatus und Durchgeführt kommen nicht bei der Verwendung der Störung vor
                huDlvBuchungen.Columns["Berichtsstatus"].Width = 0;
                // The assigned editor is only shown in fault mode, together with the report
                // status.
                huDlvBuchungen.Columns["Bearbeiter"].Width = 0;
                
            }

            // A missing key or an unreadable value counts as false, so each optional column below
            // is hidden unless the configuration turns it on.
            if (!GetBoolWertFromDataTable(configTable, "AB_FELD_DRINGLICHKEIT_ANZEIGEN"))
            {
                huDlvBuchungen.Columns["Dringlichkeit"].Width = 0;
            }

            if (!GetBoolWertFromDataTable(configTable, "AB_BEREICH_DURCHFUEHRUNG_ANZEIGEN"))
            {
                huDlvBuchungen.Columns["Durchgeführt von"].Width = 0;
                huDlvBuchungen.Columns["Durchgeführt am"].Width = 0;
            }

            if (!GetBoolWertFromDataTable(configTable, "AB_BEREICH_ABSCHLUSS_ANZEIGEN"))
            {
                huDlvBuchungen.Columns["Abgenommen von"].Width = 0;
                huDlvBuchungen.Columns["Abgenommen am"].Width = 0;
            }

            if (!GetBoolWertFromDataTable(configTable, "AB_BEREICH_ALLGEMEIN_ANZEIGEN"))
            {
                huDlvBuchungen.Columns["Art"].Width = 0;
                huDlvBuchungen.Columns["Buchungsnummer"].Width = 0;
                huDlvBuchungen.Columns["Firma"].Width = 0;
                huDlvBuchungen.Columns["Status"].Width = 0;
            }


            //=============
            statusArbeitsberichte = new Dictionary<int, bool>();
            foreach (DataRow dr in dtOut.Rows)
            {
                // The item text stays empty. Each column value is added as a subitem in query
                // order.
                ListViewItem lvi = huDlvBuchungen.Items.Add("");
                // pos is reused here as the data column index, starting again from 0.
                for (pos = 0; pos < dr.ItemArray.GetLength(0); pos++)
                {
                    string strVal = dr[pos].ToString();
                    // Removes every occurrence of " 00:00:00" from a value's text, so midnight
                    // timestamps show as dates only. Any other value containing that text is
                    // shortened too.
                    strVal = strVal.Replace(" 00:00:00", ""); // kürzt die aus der DB rausgeholten Daten von dem ÜÜberfklüssigen 00:00:00 ...
                    lvi.SubItems.Add(strVal);
                }
                // Tag holds the report ID as text. Double-click, history, closing and deleting
                // parse it back to an int.
                lvi.Tag = dr["Nummer"].ToString();
                lvi.ForeColor = Color.Black;
                // Lets each subitem keep its own style instead of taking the item's.
                lvi.UseItemStyleForSubItems = false;

                // A null closing date converts to "", so such a report counts as open and gets
                // image 1. Reports with a date count as closed and get image 0.
                if (dr["Abgeschlossen am"].ToString() == "")
                {
                    lvi.ImageIndex = 1;
                    statusArbeitsberichte.Add(Convert.ToInt32(dr["Nummer"].ToString()), false);
                }
                else
                {
                    lvi.ImageIndex = 0;
                    statusArbeitsberichte.Add(Convert.ToInt32(dr["Nummer"].ToString()), true);
                }

                // A null BuchungsartID converts to "", which matches no group key. An ID with no
                // group from the DAL setter also finds nothing. Both cases go to the "-1" group.
                ListViewGroup lvg = huDlvBuchungen.Groups[dr["BuchungsartID"].ToString()];
                if (lvg == null)
                {
                    huDlvBuchungen.Groups["-1"].Items.Add(lvi);
                }
                else
                {
                    lvg.Items.Add(lvi);
                }
            }


        }


        /// <summary>
        /// The rights condition of both report queries: with faults active, only the reports to be
        /// carried out by one of the user's groups.
        /// </summary>
        private string gruppenBedingung(DataAccessParameterCollection dap)
        {
            // The group restriction only applies while the fault mode is active. Otherwise the
            // method returns "" and adds no parameters.
            if (ZenraVo.BLL.Global.IsStoerungAktiv)
            {
                // Looks up the personnel groups of the logged-in user.
                var gruppenTable = GlobalData.personalGruppenDB.GetPersonalgruppenByBenutzer(GlobalData.Host.BenutzerID);
                string gruppenIDs = "";
                if (gruppenTable != null && gruppenTable.Rows.Count > 0)
                {
                    int gruppenNr = 0;
                    foreach (DataRow dr in gruppenTable.Rows)
                    {
                        // Numbered parameters @GruppenID0, @GruppenID1 and so on are added to the
                        // caller's collection, so they must be sent with the query this condition
                        // is appended to.
                        string parameterName = "@GruppenID" + gruppenNr++;
                        dap.Add(parameterName, dr["GruppenID"], SqlDbType.Int);
                        gruppenIDs += parameterName + ",";
                    }
                    // Drops the trailing comma after the last parameter name.
                    gruppenIDs = gruppenIDs.Remove(gruppenIDs.Length - 1);
                    // WHERE or AND depends on whether the inventory filter already opened
                    // the clause, so that filter must stay appended first. Two groups give
                    // "DurchzufuehrenVonGruppe in (@GruppenID0,@GruppenID1)". A user with no
                    // groups gets no group condition at all.
                    return (InventarIDFilter > 0 ? " AND" : "WHERE") + " DurchzufuehrenVonGruppe in (" + gruppenIDs + ") ";
                }
            }
            // The empty result leaves the query unrestricted by group.
            return "";
        }

        /// <summary>
        /// Selects the rows whose Schluessel equals the key and returns the first non-null Wert,
        /// parsed with Convert.ToBoolean from its text. "True" gives true. "1" raises a
        /// FormatException, which the catch turns into false. A null table, no matching row, or
        /// only null values also give false.
        /// </summary>
        private bool GetBoolWertFromDataTable(DataTable dt, string schluessel)
        {
            if (dt != null)
            {
                try
                {
                    var result = dt.Select("Schluessel = '" + schluessel + "'");

                    if (result != null)
                    {
                        foreach (var item in result)
                        {
                            if (item["Wert"] != DBNull.Value)
                            {
                                return Convert.ToBoolean(item["Wert"].ToString());
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }

            }

            return false;
        }


        /// <summary>
        /// Opens a details tab for the report in the event arguments. For reports from the new
        /// button the ID is negative.
        /// </summary>
        void ctrlUebersicht_OpenExisting(object sender, OpenExistingEventArgs e)
        {
            int ArbeitsberichtID = e.BuchungsID;

            ctrlDetails cd = new ctrlDetails();
            // When the details view signals a change, the list reloads through aktualisiere.
            cd.AktualisiereEvent += new ctrlDetails.AktualisiereHandler(aktualisiere);

            // Appending the report ID gives each opened details tab its own name.
            cd.Name += "-" + ArbeitsberichtID;

            // Host, DAL and the IDs are all set before the tab is handed to the host.
            cd.Host = host;
            cd.DAL = dal;
            cd.ArbeitsberichtID = ArbeitsberichtID;
            cd.InventarID = e.InventarID;
            // The details control is passed to the host as a DockContent and brought to the front.
            host.newTab(cd as WeifenLuo.WinFormsUI.Docking.DockContent, true);
            cd.BringToFront();
        }


        /// <summary>
        /// Ereignishandler OnMengeChanged des Arbeitsberichts
        /// -> wird aufgerufen wenn diese ein Storno ausgelöst hat' Arbeitsbericht und Der Menge(negativ) übergibt.
        /// aufgrund dieses Events wird die Materialerhöhung ausgelöst.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ctrlDetails1_OnMengeChanged(object sender, ctrlDetails.MengeChanged_EventArgs e)
        {
            DataAccessParameterCollection dap = new DataAccessParameterCollection();

            // Positive Menge books consumption, negative books an increase; zero takes the
            // increase path. The procedure always receives the magnitude: -3 becomes
            // lorlalin_InventarErhoehung with 3 and remark "Materialstorno bei Arbeitsbericht"
            // followed by the report ID.
            string sp = e.Menge > 0 ? "lorlalin_InventarVerbrauch" : "lorlalin_InventarErhoehung";
            string Quelle = e.Menge > 0 ? "Materialverbrauch" : "Materialstorno";

            // The procedure receives the inventory, location, amount, user and a remark naming the
            // source and the report.
            dap.Add("@InventarID", e.InventarID, SqlDbType.Int);
            dap.Add("@StandortID", e.StandortID, SqlDbType.Int);
            dap.Add("@Menge", Math.Abs(e.Menge), SqlDbType.Decimal);
            dap.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
            dap.Add("@Bemerkung", Quelle + " bei Arbeitsbericht " + e.ArbeitsberichtID, SqlDbType.VarChar);
            dal.excecuteStoredProcedure(sp, dap);

            // Every content returned for "I" is cast to Details and rebound so that open views
            // show the changed stock. The cast assumes each returned content is of that type.
            List<WeifenLuo.WinFormsUI.Docking.DockContent> iArticleContentProviders
                = host.getContents("I");

            foreach (WeifenLuo.WinFormsUI.Docking.DockContent ICopy in iArticleContentProviders)
            {
                ((ZenraVo.Forms.Details.Details)ICopy).Rebind();
            }
        }

        /// <summary>
        /// Reloads the rows only. Unlike LoadData it neither rechecks the new-button right nor
        /// refreshes the history menu state.
        /// </summary>
        private void aktualisiere(object sender, EventArgs e)
        {
            huDlvBuchungen.Items.Clear();
            loadBuchungen();
        }

        private void ctrlUebersicht_VisibleChanged(object sender, EventArgs e)
        {
            // Clears any selection left over from the last time the control was shown.
            if (Visible)
            {
                huDlvBuchungen.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Double Click Event lists all selected items and invokes the OpenExisting Event if available
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void huDlvBuchungen_DoubleClick(object sender, EventArgs e)
        {
            // Raises one event per selected item, so several selected reports open several tabs.
            foreach (ListViewItem lvi in huDlvBuchungen.SelectedItems)
            {
                int ID = Convert.ToInt32(Convert.ToString(lvi.Tag));
                if (OpenExisting != null)
                {
                    // The current inventory filter is passed along as the report's inventory.
                    OpenExisting.Invoke(this, new OpenExistingEventArgs(ID, InventarIDFilter));
                }
            }
        }


        private void tsbtnNew_Click(object sender, EventArgs e)
        {
            if (OpenExisting != null)
            {
                // The post-decrement passes the current value and lowers it for the next click.
                OpenExisting.Invoke(this, new OpenExistingEventArgs(NewID--, InventarIDFilter));
            }
        }

        private void tsbtnExcelExport_Click(object sender, EventArgs e)
        {
            // Export uses the list query without Dringlichkeit, Berichtsstatus and Bearbeiter. The
            // report number is named ABID, and rows are ordered by Nummer.
            DataAccessParameterCollection dap = new DataAccessParameterCollection();
            frmWait fw = new frmWait();
            // DoEvents lets the wait form paint before the query blocks the UI thread.
            fw.Show();
            System.Windows.Forms.Application.DoEvents();
            string strSQLSelect = "SELECT ID AS Nummer, BuchungsartID, " +
                        "(CASE WHEN ExterneReferenz IS NULL OR ExterneReferenz = '' " +
                            "then (SELECT CONVERT(varchar(10),ID)) Else ExterneReferenz END) as ABID," +
                        "(SELECT Inventarnummer FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarnummer, " +
                        "(SELECT Bezeichnung FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarbezeichnung, " +
                        "ISNULL((SELECT     Name FROM MOD_BUCHUNGSARTEN WHERE (ID = AB_HAUPTBUCHUNGEN.BuchungsartID)), 'Unbekannt') AS Buchungsart, " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = ErstelltVon) AS [Erstellt von], " +
                        "ErstelltDatum AS [Erstellt am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = GemeldetVon) AS [Gemeldet von], " +
                        "GemeldetDatum AS [Gemeldet am], " +
                        "CASE WHEN DurchzufuehrenVon is not null then " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchzufuehrenVon) " +
                        "ELSE (SELECT Bezeichnung FROM pTBL_PERSONALGRUPPEN WHERE ID = DurchzufuehrenVonGruppe) END AS [Durchzuführen von], " +
                        "DurchzufuehrenDatum AS [Durchzuführen am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchgefuehrtVon) AS [Durchgeführt von], " +
                        "DurchgefuehrtDatum AS [Durchgeführt am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = AbgenommenVon) AS [Abgenommen von], " +
                        "AbgenommenDatum AS [Abgenommen am], " +
                        "(SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = AbgeschlossenVon) AS [Abgeschlossen von], " +
                        "AbgeschlossenDatum AS [Abgeschlossen am], " +
                        "Art, Buchungsnummer, " +
                        "(SELECT Firma FROM TBL_KONTAKTE WHERE ID = FirmaID) AS Firma, " +
                        "Status, " +
                        "(ISNULL((SELECT SUM(Menge * Preis) FROM AB_VERBRAUCHSMATERIAL GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0) + ISNULL((SELECT SUM(Preis) FROM AB_ARBEITSZEITEN GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0)) AS Kosten " +
                        "FROM AB_HAUPTBUCHUNGEN ";
            // Same condition order as in loadBuchungen: the inventory filter first, then the group
            // condition.
            if (InventarIDFilter > 0)
            {
                strSQLSelect += "WHERE InventarID = @InventarID ";
                dap.Add("@InventarID", InventarIDFilter, SqlDbType.Int);
            }
            //Berechtigungen
            strSQLSelect += gruppenBedingung(dap);
            strSQLSelect += "ORDER BY Nummer";
            DataTable dtOut = dal.getDataTable(strSQLSelect, dap);
            //---
            if (dtOut.Columns.Contains("BuchungsartID")) dtOut.Columns.Remove("BuchungsartID");
            //---

            try
            {
                // Shows the wait form again and lets it repaint before the export runs.
                fw.Show();
                System.Windows.Forms.Application.DoEvents();
                // The whole remaining table, without BuchungsartID, is passed to the Excel export.
                if (dtOut != null) ZenraVo.BLL.Export.Export.DataTabletoExcel(dtOut);
                fw.Hide();
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                // The wait form is hidden before the exception is rethrown, so it does not stay on
                // screen.
                fw.Hide();
                System.Windows.Forms.Application.DoEvents();
                throw ex;
            }

        }

        private void huDlvBuchungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The history dialog reads SelectedItems[0], so the menu item is only enabled for
            // exactly one selected row.
            historieAnzeigenToolStripMenuItem.Enabled = (huDlvBuchungen.SelectedItems.Count == 1);
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // Raises OnClose with the sender and arguments of this click.
            if (OnClose != null) OnClose(sender, e);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The menu does not open with no selection.
            e.Cancel = huDlvBuchungen.SelectedItems.Count == 0;
            // Visibility is only recomputed for a single selection. With several rows selected,
            // the edit and close items keep their state from the last opening.
            if (huDlvBuchungen.SelectedItems.Count == 1 && statusArbeitsberichte != null)
            {
                int arbeitsberichtID = Convert.ToInt32(huDlvBuchungen.SelectedItems[0].Tag);
                // A closed report hides editing, deleting and closing. An ID missing from the map
                // counts as open.
                if (statusArbeitsberichte.ContainsKey(arbeitsberichtID) && statusArbeitsberichte[arbeitsberichtID])
                {
                    bearbeitenToolStripMenuItem.Visible = false;
                    loeschenToolStripMenuItem.Visible = false;
                    abschließenToolStripMenuItem.Visible = false;
                }
                else
                {
                    bearbeitenToolStripMenuItem.Visible = true;
                    loeschenToolStripMenuItem.Visible = true;
                    abschließenToolStripMenuItem.Visible = true;
                }
            }

            // This rights check runs last, so it decides the delete item's visibility whatever the
            // report status set above.
            if (host.UserRights.hasObjectRight("Function", "open", "DeleteArbeitsbericht"))
                loeschenToolStripMenuItem.Visible = true;
            else
                loeschenToolStripMenuItem.Visible = false;

        }

        private void historieAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GlobalData.DAL is set from the host before frmHistorie is constructed.
            GlobalData.DAL = this.Host.DAL;
            // Uses the first selected row. The menu item is only enabled when exactly one row is
            // selected.
            Form fHistorie = new frmHistorie(Convert.ToInt32(huDlvBuchungen.SelectedItems[0].Tag));
            fHistorie.ShowDialog();
        }

        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Editing reuses the double-click path and opens a tab for each selected report.
            huDlvBuchungen_DoubleClick(sender, e);
        }

        private void abschließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes to the confirmation, whose texts come
            // from the resource manager.
            if (MessageBox.Show(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen57", GlobalData.Host.CultureInfo),
                        GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen59", GlobalData.Host.CultureInfo),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
            {
                DataAccessParameterCollection dap = new DataAccessParameterCollection();
                List<int> ids = new List<int>();
                foreach (ListViewItem lvi in huDlvBuchungen.SelectedItems)
                {
                    int ID = 0;
                    // Rows whose Tag does not parse as an int are skipped and not reported.
                    if (Int32.TryParse(Convert.ToString(lvi.Tag), out ID))
                    {
                        dap = new DataAccessParameterCollection();
                        dap.Add("@ID", ID, SqlDbType.Int);
                        dap.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
                        // Runs the closing procedure once per report, with a fresh parameter
                        // collection each time.
                        dal.excecuteStoredProcedure("lorlalin_AB_updateHauptbuchungen2", dap);
                        ids.Add(ID);
                    }
                }

                //Businessobjekt wird im Controler ausgelöst
                BusinessObjectChangedAusloesen(ids, "U");

                // The full reload also refreshes the closed-status map that the context menu
                // reads.
                LoadData();
            }

        }

        private void loeschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The delete right is checked again when the item is clicked, not only when the menu
            // opens.
            if (host.UserRights.hasObjectRight("Function", "open", "DeleteArbeitsbericht"))
            {
                if (MessageBox.Show(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen58", GlobalData.Host.CultureInfo),
                            GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen59", GlobalData.Host.CultureInfo),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == DialogResult.Yes)
                {

                    // Returning here happens before the wait form is created.
                    if (dal == null) return;
                    ZenraVo.CTR.frmWait fw = new ZenraVo.CTR.frmWait();
                    fw.Show();
                    fw.setMessage(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen87", GlobalData.Host.CultureInfo));
                    System.Windows.Forms.Application.DoEvents();
                    ArbeitsberichteDB dbAB = new ArbeitsberichteDB(dal);
                    List<int> ids = new List<int>();
                    foreach (ListViewItem lvi in huDlvBuchungen.SelectedItems)
                    {
                        int ID = 0;
                        if (Int32.TryParse(Convert.ToString(lvi.Tag), out ID))
                        {
                            // Deletes each report through ArbeitsberichteDB, passing the current
                            // user ID.
                            dbAB.DeleteHauptbuchung(ID, GlobalData.Host.BenutzerID);
                            ids.Add(ID);
                        }
                    }

                    //Businessobjekt wird im Controler ausgelöst
                    BusinessObjectChangedAusloesen(ids, "D");

                    // The wait form is closed before the reload.
                    fw.Close();
                    LoadData();
                }
            }
        }


        /// <summary>
        /// Busineßobject ändern
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="pAction"></param>
        private void BusinessObjectChangedAusloesen(object ids, string pAction)
        {
            // Looks up the content manager through the host's service container. If the host or
            // the service is null, nothing is sent.
            if (GlobalData.Host != null)
            {
                IContentManager imanager = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
                if (imanager != null) imanager.BuinessObjectChanged(this, ids, pAction);
            }
        }


        /// <summary>
        /// ObjektHelper der veränderte Businessobjecte verarbeitet und die Daten neu lädt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="businessObject"></param>
        /// <param name="pAction"></param>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            // The arguments are ignored and every call runs a full LoadData, including the rights
            // check.
            LoadData();
        }


        /// <summary>
        /// Event arguments carrying the booking ID and the inventory ID of an opened item
        /// </summary>
        private class OpenExistingEventArgs : EventArgs
        {
            /// <summary>
            /// Both values are set only in the constructor, which makes the arguments read-only.
            /// </summary>
            private int iBuchungsID;
            private int iInventarID;

            public int BuchungsID
            {
                get
                {
                    return iBuchungsID;
                }
            }

            public int InventarID
            {
                get
                {
                    return iInventarID;
                }
            }

            public OpenExistingEventArgs(int BuchungsID, int InventarID)
            {
                iBuchungsID = BuchungsID;
                iInventarID = InventarID;
            }
        }

        /// <summary>
        /// Handler type for the private OpenExisting event, which only this class raises and
        /// handles.
        /// </summary>
        private delegate void OpenExistingEventHandler(object sender, OpenExistingEventArgs e);

    }
}
