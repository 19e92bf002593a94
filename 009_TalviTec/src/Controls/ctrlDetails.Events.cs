/*
 * Tracks and checks edits in a docked work-report detail view, prints the report, and sets up a
 * new report once its inventory item is chosen. ControlChanged compares field values against
 * snapshots kept in each control's Tag, and list views are compared through their GetCSV text; the
 * closing handler uses this to ask whether to save. ControlKorrekt validates the visible fields
 * and, in handleInventarNummer, decides whether Save and Close are enabled. Pressing Enter in the
 * inventory entry field looks up the item and checks the user's rights, then hands it to
 * handleInventarNummer for pre-filling. BusinessObjectChangedAusloesen and ObjectDataRefreshed
 * send and receive change notices through the host's content manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;

namespace TalviTec.Controls
{
    public partial class ctrlDetails : WeifenLuo.WinFormsUI.Docking.DockContent, IContentNotifier
    {

        /// <summary>
        /// Walks the control tree from ctrl and reports whether any editable field differs from its
        /// start value. The first changed descendant ends the walk with true. Custom data fields
        /// answer through their WurdeGeaendert flag, while standard controls compare their current
        /// value against the snapshot kept in Tag.
        /// </summary>
        private bool ControlChanged(Control ctrl)
        {
            // Hidden controls normally count as unchanged, but TabPage, TextBox and ElnoNoListView
            // are still checked while hidden: pages on inactive tabs report Visible as false, and
            // these controls keep their data when not shown.
            if ((!ctrl.Visible) && (ctrl.GetType().Name != "TabPage")
                && (ctrl.GetType().Name != "TextBox") && (ctrl.GetType().Name != "ElnoNoListView"))
                { return false; }
            
            // Dispatch is by exact runtime type name, so classes derived from the listed types
            // fall to the default case. They count as unchanged and their children are not
            // visited.
            switch (ctrl.GetType().Name)
            {
                case ("HuDatenfeldDyn"):
                    HuDatenfeldDyn feld = (HuDatenfeldDyn)ctrl; return feld.WurdeGeaendert;
                case ("HuDatenfeldKontakt"):
                    HuDatenfeldKontakt feld1 = (HuDatenfeldKontakt)ctrl; return feld1.WurdeGeaendert;
                case ("HuDatenfeldZeitdauer"):
                    HuDatenfeldZeitdauer feld2 = (HuDatenfeldZeitdauer)ctrl; return feld2.WurdeGeaendert;
                case ("ctrlZahlfeld"):
                    ctrlZahlfeld feld3 = (ctrlZahlfeld)ctrl; return feld3.WurdeGeaendert;
                // Tag + "" turns a null Tag into an empty string, so a box with no snapshot and no
                // text counts as unchanged. For example, Tag "abc" with Text "abd" gives true.
                case ("RichTextBox"):
                    RichTextBox rtb = (RichTextBox)ctrl; return !rtb.Text.Equals(rtb.Tag + "");
                case ("TextBox"):
                    TextBox txt = (TextBox)ctrl; return !txt.Text.Equals(txt.Tag + "");
                // Convert.ToBoolean(null) is false, so a CheckBox without a Tag counts as changed
                // only when it is checked.
                case ("CheckBox"):
                    CheckBox cb = (CheckBox)ctrl; return !cb.Checked.Equals(Convert.ToBoolean(cb.Tag));
                // The list view is serialised with GetCSV and compared to the CSV snapshot in Tag.
                // Any added, removed, reordered or edited row therefore registers as a change.
                case ("ElnoNoListView"):
                    ElnoNoListView lv = (ElnoNoListView)ctrl; return !GetCSV(lv).Equals(ctrl.Tag + "");

                // Container and display-only types hold no value of their own. The result is true
                // as soon as one descendant reports a change, and false for a container with no
                // changed children or no children at all.
                case ("Button"):
                case ("ctrlDetails"):
                case ("FlowLayoutPanel"):
                case ("GroupBox"):
                case ("Label"):
                case ("LinkLabel"):
                case ("NumericUpDown"):
                case ("Panel"):
                case ("PictureBox"):
                case ("SplitContainer"):
                case ("SplitterPanel"):
                case ("StatusStrip"):
                case ("TabControl"):
                case ("TabPage"):
                case ("ToolStrip"):
                case ("UpDownButtons"):
                case ("UpDownEdit"):
                    foreach (Control kindCtrl in ctrl.Controls)
                    {
                        if (ControlChanged(kindCtrl))
                        { return true; }
                    }
                    return false;
                // Types not listed count as unchanged.
                default: return false;
            }
        }

        /// <summary>
        /// Checks that every visible field under ctrl holds valid input, stopping at the first
        /// invalid one. handleInventarNummer uses the result to decide whether Save may be enabled.
        /// </summary>
        private bool ControlKorrekt(Control ctrl)
        {
            // Unlike ControlChanged, hidden controls of every type count as valid, containers
            // included. Their whole subtree is skipped, so fields on hidden panels never block
            // saving.
            if (!ctrl.Visible)
                return true;

            switch (ctrl.GetType().Name)
            {
                case ("HuDatenfeldDyn"):
                    HuDatenfeldDyn feld = (HuDatenfeldDyn)ctrl;
                    // Date fields are judged only by presence. A mandatory one needs a non-empty
                    // value (a null Wert converts to "" and fails), an optional one always passes,
                    // and IstKorrekt is not consulted.
                    if (feld.DatenTyp == "DATETIME")
                    {
                        return (Convert.ToString(feld.Wert).Length > 0 || !feld.Pflichtfeld);
                    }
                    return feld.IstKorrekt;
                case ("HuDatenfeldKontakt"):
                    HuDatenfeldKontakt feld1 = (HuDatenfeldKontakt)ctrl;
                    return feld1.IstKorrekt;
                case ("HuDatenfeldZeitdauer"):
                    HuDatenfeldZeitdauer feld2 = (HuDatenfeldZeitdauer)ctrl;
                    return feld2.IstKorrekt;
                case ("ctrlZahlfeld"):
                    ctrlZahlfeld feld3 = (ctrlZahlfeld)ctrl;
                    return feld3.IstKorrekt;

                // CheckBox, ElnoNoListView and TextBox have no validity rule of their own here;
                // they only pass on the result of their child controls.
                case ("Button"):
                case ("CheckBox"):
                case ("ctrlDetails"):
                case ("FlowLayoutPanel"):
                case ("GroupBox"):
                case ("ElnoNoListView"):
                case ("Label"):
                case ("LinkLabel"):
                case ("NumericUpDown"):
                case ("Panel"):
                case ("PictureBox"):
                case ("SplitContainer"):
                case ("SplitterPanel"):
                case ("StatusStrip"):
                case ("TabControl"):
                case ("TabPage"):
                case ("TextBox"):
                case ("ToolStrip"):
                case ("UpDownButtons"):
                case ("UpDownEdit"):
                    foreach (Control kindCtrl in ctrl.Controls)
                    {
                        if (!ControlKorrekt(kindCtrl))
                        {
                            return false;
                        }
                    }
                    return true;
                // Types not listed are accepted without looking at their children.
                default: return true;
            }
        }

        /// <summary>
        /// Splits csv at separator and replaces each empty piece with null. For example, "a;;b"
        /// with ';' gives ["a", null, "b"], and "" gives a single null.
        /// </summary>
        private string[] nSplit(string csv, char separator)
        {
            string[] ret = csv.Split(separator);
            for (int i = 0; i < ret.Length; i++)
                if (ret[i] == "") ret[i] = null;
            return ret;
        }

        /// <summary>
        /// Serialises a list view whose items carry DataRow Tags. The first line holds the column
        /// captions of the first item's table, then comes one line per item with each column value.
        /// Every value is followed by ';' and every line by "\n", so columns A,B with one row 1,x
        /// give "A;B;\n1;x;\n". An empty list gives "".
        /// </summary>
        private string GetCSV(ListView lv)
        {
            string CSV = "";
            DataRow dr;

            if (lv.Items.Count > 0)
            {
                #region Header
                dr = (DataRow)lv.Items[0].Tag;
                for (int i = 0; i < dr.Table.Columns.Count; i++)
                {
                    CSV += dr.Table.Columns[i].Caption + ";";
                }

                CSV += "\n";
                #endregion
            }
            #region Rows
            for (int j = 0; j < lv.Items.Count; j++)
            {
                // Each line writes every column of the item's own DataRow table, not just the list
                // view's visible columns. Data columns that are not displayed therefore take part
                // in the comparison too.
                dr = (DataRow)lv.Items[j].Tag;

                for (int i = 0; i < dr.Table.Columns.Count; i++)
                {
                    // Values use their default string form, so DBNull becomes an empty string; ';'
                    // and line breaks inside values are written as they are.
                    CSV += dr[i] + ";";
                }
                CSV += "\n";
            }
            #endregion

            return CSV;
        }

        /// <summary>
        /// Builds CSV for a work-time list from its sub-items. A header line built from the first
        /// item comes first, then one data line per item. An empty list gives an empty string.
        /// </summary>
        private string GetCSVForArbeitszeiten(ListView pArbeitszeiten)
        {
            string arbeitszeitenCSV = string.Empty;

            //Daten aus LV herausholen
            //IF listViewHasItem
            if (pArbeitszeiten.Items.Count > 0)
            {
                arbeitszeitenCSV = GetDataOrHeader(pArbeitszeiten, arbeitszeitenCSV, true);
                // The header pass ends without a newline, so the break between header and data is
                // added here.
                arbeitszeitenCSV += "\n";
                arbeitszeitenCSV = GetDataOrHeader(pArbeitszeiten, arbeitszeitenCSV, false);

            }
            return arbeitszeitenCSV;
        }

        /// <summary>
        /// Appends either the header (pGetHaeder true) or all data lines to arbeitszeitenCSV. Each
        /// line starts with the ID part from HoleIDAusTag, followed by the sub-items, each ending
        /// in ';'. In header mode the sub-item Names are used and the loop stops after the first
        /// item. In data mode the sub-item Texts are used and every line ends with "\n".
        /// </summary>
        private string GetDataOrHeader(ListView pArbeitszeiten, string arbeitszeitenCSV, bool pGetHaeder)
        {
            for (int i = 0; i < pArbeitszeiten.Items.Count; i++)
            {
                arbeitszeitenCSV += HoleIDAusTag(pArbeitszeiten.Items[i].Tag, string.Empty, pGetHaeder);

                foreach (ListViewItem.ListViewSubItem item in pArbeitszeiten.Items[i].SubItems)
                {
                    if (pGetHaeder) arbeitszeitenCSV += string.Format("{0};", item.Name);
                    else arbeitszeitenCSV += string.Format("{0};", item.Text);
                }
                if (pGetHaeder) break;

                arbeitszeitenCSV += "\n";
            }
            return arbeitszeitenCSV;
        }

        /// <summary>
        /// Produces the leading field of a CSV line from an item's DataRow Tag. The incoming
        /// arbeitszeitenCSV is only the fallback result, and the caller passes string.Empty. The
        /// fallback is returned when the Tag is not a DataRow or its table has no "ID" column.
        /// </summary>
        private string HoleIDAusTag(object pTag, string arbeitszeitenCSV, bool pGetHaeder)
        {
            DataRow dataRowGetID = pTag as DataRow;
            if (dataRowGetID != null)
            {

                for (int c = 0; c < dataRowGetID.Table.Columns.Count; c++)
                {
                    // The loop body runs at most once, because both branches break. In header mode
                    // with an "ID" column it yields the caption of the column at index 0.
                    // Otherwise it yields the row's ID value. Either way the field is followed by
                    // ';'.
                    if (pGetHaeder && dataRowGetID.Table.Columns.Contains("ID"))
                    {
                        arbeitszeitenCSV = string.Format("{0};", dataRowGetID.Table.Columns[c].Caption);
                        break;
                    }
                    else if (dataRowGetID.Table.Columns.Contains("ID"))
                    {
                        int result;
                        // An ID that does not parse as an Int32, such as DBNull, leaves the empty
                        // fallback, so that line starts directly with its first sub-item.
                        if (Int32.TryParse(dataRowGetID["ID"].ToString(), out result))
                            arbeitszeitenCSV = string.Format("{0};", result);
                        break;
                    }
                }
            }
            return arbeitszeitenCSV;
        }

        /// <summary>
        /// Reads column feld from the item's DataRow; Convert.ToString turns DBNull into "". The
        /// Tag must be a DataRow, or the cast throws.
        /// </summary>
        private string getLVIRow(ListViewItem lvi, string feld)
        {
            DataRow dr = (DataRow)lvi.Tag;
            return Convert.ToString(dr[feld]);
        }

        /// <summary>
        /// Writes value into both the item's DataRow and its sub-item. An empty string is stored as
        /// DBNull in the row, while the sub-item shows the empty text.
        /// </summary>
        private void setLVIRow(ListViewItem lvi, string feld, string value)
        {
            DataRow dr = (DataRow)lvi.Tag;
            if (value.Length > 0) dr[feld] = value;
            else dr[feld] = DBNull.Value;

            // For an item inside a list view, the sub-item is updated only when the view has a
            // column keyed feld. A detached item has no view to check, so its sub-item keyed feld
            // is written directly.
            if (lvi.ListView != null)
            {
                if (lvi.ListView.Columns.ContainsKey(feld))
                {
                    lvi.SubItems[feld].Text = value;
                }
            }
            else
            {
                lvi.SubItems[feld].Text = value;
            }
        }

        /// <summary>
        /// Collects the data for the printed work report into one DataSet and opens it through the
        /// host's report function. If a report window for this work report is already open, that
        /// window is brought to the front instead.
        /// </summary>
        private void tsbtn_Bericht_Click(object sender, EventArgs e)
        {

            DataAccessParameterCollection para = new DataAccessParameterCollection();
            // ArbeitsberichtID is formatted into the SQL text. Subqueries resolve ids to names,
            // with people shown as "Nachname, Vorname". BuchungsID becomes ExterneReferenz when
            // that is set and non-empty, and otherwise the numeric ID as text.
            string strSql = string.Format(@"SELECT TOP 100 PERCENT 
                (SELECT Name FROM MOD_BUCHUNGSARTEN WHERE ID = BuchungsartID) AS Buchungsart,  
                (SELECT Inventarnummer FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarnummer, 
                (SELECT Bezeichnung FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarbezeichnung, 
                (SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = ErstelltVon) AS ErstelltVon, ErstelltDatum AS ErstelltDatum, 
                (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = GemeldetVon) AS GemeldetVon, GemeldetDatum AS GemeldetDatum, 
                (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchzufuehrenVon) AS DurchzufuehrenVon, DurchzufuehrenDatum AS DurchzufuehrenDatum, 
                (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchgefuehrtVon) AS DurchgefuehrtVon, DurchgefuehrtDatum AS DurchgefuehrtDatum, 
                (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = AbgenommenVon) AS AbgenommenVon, AbgenommenDatum AS AbgenommenDatum, 
                (SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = AbgeschlossenVon) AS AbgeschlossenVon, AbgeschlossenDatum AS AbgeschlossenDatum,
                Art, Status, Buchungsnummer, 
                Maengelbericht,
                TBL_KONTAKTE.Firma,
                (SELECT CASE WHEN (AB_HAUPTBUCHUNGEN.ExterneReferenz is null or AB_HAUPTBUCHUNGEN.ExterneReferenz = '')  
								THEN (SELECT CONVERT(varchar(10),AB_HAUPTBUCHUNGEN.ID))  ELSE AB_HAUPTBUCHUNGEN.ExterneReferenz 
								END AS BuchungsID)AS BuchungsID,
                (SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = AngenommenVon) AS AngenommenVon, 
				AngenommenAm AS AngenommenAm, 
				(SELECT Name from MOD_AB_BERICHTSSTATUS WHERE ID = Berichtsstatus) as Berichtsstatus,
				KostenpflichtBestaetigt,
				Abrechenbar,
				(SELECt Bezeichnung FROM pTBL_PERSONALGRUPPEN WHERE ID = DurchzufuehrenVonGruppe) as DurchzufuehrenVonGruppe,
				(SELECT Bezeichnung from MOD_AB_DRINGLICHKEITEN WHERE ID = DringlichkeitID) as Dringlichkeit
                FROM dbo.AB_HAUPTBUCHUNGEN LEFT JOIN TBL_KONTAKTE ON dbo.AB_HAUPTBUCHUNGEN.FirmaID = TBL_KONTAKTE.ID 
                WHERE (dbo.AB_HAUPTBUCHUNGEN.ID = {0}) ORDER BY dbo.AB_HAUPTBUCHUNGEN.ID", ArbeitsberichtID);
            DataTable dt_ABHauptbuchung = dal.getDataTable(strSql, para);
            // The data set holds this table under the name AB_Hauptbuchungen.
            dt_ABHauptbuchung.TableName = "AB_Hauptbuchungen";

            // Each table is added as a Copy, which gives the DataSet its own instance; a DataTable
            // can belong to only one DataSet at a time.
            DataSet ds_Berichtsdaten = new DataSet();
            // Hauptbuchungsdaten Dataset
            ds_Berichtsdaten.Tables.Add(dt_ABHauptbuchung.Copy());

            //Abfrage der Materialkosten ////////////////////////////////////////////////////////
            DataTable dt_Materialverbrauch = new DataTable();
            // Material cost per line is Menge * Preis converted to decimal with two places. The
            // unit falls back from the inventory's unit name, to the unit stored on the line, to
            // 'Stück'.
            string strSql_Materialverbrauch = @"SELECT Artikel, Menge, Preis, CONVERT(decimal(18,2) ,Menge * Preis) AS Materialkosten, ISNULL(TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung, (ISNULL(AB_VERBRAUCHSMATERIAL.Mengeneinheit,'Stück'))) AS Mengeneinheit 
                                                FROM AB_VERBRAUCHSMATERIAL LEFT OUTER JOIN TBL_INVENTAR ON AB_VERBRAUCHSMATERIAL.InventarID = TBL_INVENTAR.ID
                                                LEFT OUTER JOIN TBL_INVENTAR_MENGENEINHEITEN ON TBL_INVENTAR_MENGENEINHEITEN.ID = TBL_INVENTAR.MengeneinheitID
                                                WHERE (BuchungsID = @BuchungsID_new) ";
            para.Add("@BuchungsID_new", ArbeitsberichtID, SqlDbType.Int);
            dt_Materialverbrauch = dal.getDataTable(strSql_Materialverbrauch, para);



            //Abfrage der Arbeitszeiten ////////////////////////////////////////////////////////
            DataTable dt_Arbeitszeiten = new DataTable();
            string strSql_Arbeitszeiten = @"Select Beschreibung, Zeit, Preis, (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = AusgefuehrtVon) AS AusgefuehrtVon from AB_ARBEITSZEITEN where BuchungsID = @BuchungsID_new";
            para.Add("@BuchungsID_new", ArbeitsberichtID, SqlDbType.Int);
            dt_Arbeitszeiten = dal.getDataTable(strSql_Arbeitszeiten, para);






            //StandortModul
            //Abfrage Inventartabelle

            int iInventarID = Convert.ToInt32(InventarID);
            // The inventory object supplies number, Warengruppe, department and cost centre for
            // the details table built below.
            InventarDB objInventarDB = new InventarDB(host.DAL, host.UserRights);
            Inventar inventar = objInventarDB.getInventar(iInventarID);
            String standortText = "";

            DataTable dtInventarStandorte = new
           InventarDB(GlobalData.DAL, GlobalData.UserRights).OBJEKTE_getInventarStandorte(iInventarID);

            DataTable dtInventarPersonal = new
            InventarDB(GlobalData.DAL, GlobalData.UserRights).OBJEKTE_getInventarPersonal(iInventarID);


            // Builds the location text. More than one assigned location gives a fixed note, and
            // exactly one gives that location's full label. With no location, exactly one assigned
            // person gives "Nachname, Vorname"; otherwise the text stays empty. A null location
            // table also leaves it empty.
            if (dtInventarStandorte != null)
            {
                if (dtInventarStandorte.Rows.Count > 0)
                {
                    if (dtInventarStandorte.Rows.Count > 1)
                    {
                        standortText = "mehr als ein Standort";
                    }
                    else
                    {
                        Standort rT3StandortLvLInv = GlobalData.Standorte.Get((Convert.ToInt32(dtInventarStandorte.Rows[0]["StandortID"])));
                        standortText = rT3StandortLvLInv.BezeichnungKomplett;
                    }
                }
                else
                {
                    if (dtInventarPersonal.Rows.Count == 1)
                    {
                        Personal rT3Personal = GlobalData.personalDB.GetPersonal((Convert.ToInt32(dtInventarPersonal.Rows[0]["PersonalID"])));
                        standortText = rT3Personal.Nachname + ", " + rT3Personal.Vorname;
                    }
                    else
                        standortText = "";
                }
            }


            // Five values in the order of the columns added below. The row is added only when the
            // inventory was found, so the table can be empty.
            object[] objInventarDT = new object[5];
            DataTable dt_Inventardaten = new DataTable();
            dt_Inventardaten.Columns.Add("Inventarnummer");
            dt_Inventardaten.Columns.Add("Warengruppe");
            dt_Inventardaten.Columns.Add("Abteilung");
            dt_Inventardaten.Columns.Add("Standort");
            dt_Inventardaten.Columns.Add("Kostenstelle");

            if (inventar != null)
            {
                objInventarDT[0] = inventar.Nummer;
                objInventarDT[1] = inventar.Warengruppe.Bezeichnung;
                objInventarDT[2] = inventar.Abteilung.Bezeichnung;
                // An empty location text leaves the Standort cell null rather than "".
                if (!string.IsNullOrEmpty(standortText)) objInventarDT[3] = standortText;
                
                if (inventar.Kostenstelle != null) objInventarDT[4] = inventar.Kostenstelle.Bezeichnung;
                dt_Inventardaten.Rows.Add(objInventarDT);
            }

            dt_Materialverbrauch.TableName = "dt_Materialverbrauch";
            dt_Arbeitszeiten.TableName = "dt_Arbeitszeiten";
            dt_Inventardaten.TableName = "dt_InventarDetails";
            ds_Berichtsdaten.Tables.Add(dt_Materialverbrauch.Copy());
            ds_Berichtsdaten.Tables.Add(dt_Arbeitszeiten.Copy());
            ds_Berichtsdaten.Tables.Add(dt_Inventardaten.Copy());




            // A report window for this work report is named "R#ABDET" followed by its id. If the
            // parent pane already holds one, it is activated and no second report is created.
            bool fensterVorhanden = false;

            // Parent must be a DockPane, since it is cast to one here.
            foreach (IDockContent dc in ((DockPane)base.Parent).Contents)
            {
                DockContent dContent = (DockContent)dc;
                if (dContent.Name != null)
                    if (dContent.Name.Equals("R#ABDET" + this.ArbeitsberichtID.ToString()))
                    {
                        fensterVorhanden = true;
                        dContent.Activate();
                        break;
                    }
            }
            if (!fensterVorhanden)
            {
                try
                {
                    // Fault-report mode selects a separate report layout. Both branches pass the
                    // same data set, with the booking number taken from BuchungsID as the special
                    // variable.
                    if (Global.IsStoerungAktiv)
                    {
                        System.Collections.Hashtable specialVariables = new System.Collections.Hashtable();
                        // Rows[0] needs the header query to have found the work report. An empty
                        // result throws here and ends in the catch below.
                        specialVariables.Add("BuchungsNr", Convert.ToString(dt_ABHauptbuchung.Rows[0]["BuchungsID"]));
                        host.newReport("Arbeitsberichte.Arbeitsberichte.Arbeitsbericht_Detail_Stoerung", specialVariables, ds_Berichtsdaten, true);
                    }
                    else
                    {
                        System.Collections.Hashtable specialVariables = new System.Collections.Hashtable();
                        specialVariables.Add("BuchungsNr", Convert.ToString(dt_ABHauptbuchung.Rows[0]["BuchungsID"]));
                        host.newReport("Arbeitsberichte.Arbeitsberichte.Arbeitsbericht_Detail", specialVariables, ds_Berichtsdaten, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening the report goes to the GarbeRa handler at FATAL
                    // level with a fixed message, and the original exception is attached.
                    var text = string.Format("Beim Drucken des Berichts ist ein Fehler aufgetreten. Eine genauere Fehlermeldung finden Sie in der entsprechenden Log-Datei.");
                    var exc = new GarbeRa.GarbeRa(text, GarbeRa.GarbeRaLevel.FATAL, ex);
                    new GarbeRa.GarbeRaHandler().Handle(exc);
                }
            }


        }

        /// <summary>
        /// Asks before closing only when something changed and Save is currently enabled. Yes saves
        /// and then closes, No closes without saving, and Cancel keeps the window open.
        /// </summary>
        private void ctrlDetails_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (ControlChanged(this) && tsbSave.Enabled)
            {
                DialogResult result = MessageBox.Show("Änderungen nicht gespeichert. " +
                    "Jetzt speichern?",
                    "Änderungen speichern", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    tsbtnSave_Click(this, new EventArgs());
                }

                e.Cancel = (result == DialogResult.Cancel);
            }
        }

        /// <summary>
        /// Prepares a new work report once its inventory item is chosen. It fills in the captions,
        /// shows the data fields, and loads the structure. It then presets creator, status,
        /// urgency, reporter, responsible group and booking type, and decides whether Save and
        /// Close are enabled.
        /// </summary>
        private void handleInventarNummer(Inventar pInventar)
        {
            string newInventarnummer = pInventar.Nummer;
            string newInventarbezeichnung = pInventar.Bezeichnung;
            DataAccessParameterCollection para = new DataAccessParameterCollection();

            // Without a value in the inventory entry field, nothing is set up.
            if (HFldInventarnummer4New.Wert == null) return;
            // Tag holds the caption template and must be a string. <inv_n> and <inv_b> become the
            // inventory number and name, and <ab_id> shows <NEU>, since the new report has no id
            // yet.
            lblCaption.Text = ((string)lblCaption.Tag)
                .Replace("<inv_n>", newInventarnummer)
                .Replace("<inv_b>", newInventarbezeichnung)
                .Replace("<ab_id>", "<NEU>");
            this.TabText = ((string)this.Tag)
                .Replace("<inv_n>", newInventarnummer)
                .Replace("<inv_b>", newInventarbezeichnung)
                .Replace("<ab_id>", "<NEU>");

            // Every control in flpDaten is made visible here.
            foreach (Control ct in flpDaten.Controls)
            {
                ct.Visible = true;
            }

            tabControl1.Enabled = true;
            loadStructure();

            HFldInventarnummer4New.Visible = false;
            lblErstelltVon.Text = sBenutzerID;
            lblErstelltVon.Tag = iBenutzerID;
            // The creation date is the current local time in default string form.
            lblErstelltDatum.Text = DateTime.Now.ToString();

            // When the booking-type choice list has rows, the field is bound to nothing, clearing
            // any earlier value. The standard booking type may be set further below.
            DataTable dt = dal.getDataTable(HFldBuchungsart.AuswahlBoxSQL, para);

            if (dt.Rows.Count > 0)
            {
                HFldBuchungsart.bindControl(null, null);
            }

            if (Global.IsStoerungAktiv)
            {

                // In fault-report mode the default report status is bound and locked. With several
                // entries, each binding replaces the previous one, so the last stays. Without a
                // default the status is left empty. The accept button is disabled for a new report
                // here and hidden outside this mode.
                if (GlobalData.StandardBerichtsstatus != null)
                {
                    foreach (KeyValuePair<int, string> kvp in GlobalData.StandardBerichtsstatus)
                    {
                        HFldBerichtsstatus.bindControl(kvp.Key, kvp.Value);
                    }
                    HFldBerichtsstatus.Editierbar = false;
                }
                else
                {
                    HFldBerichtsstatus.bindControl(null, null);
                }
                tsbtnAnnehmen.Enabled = false;
            }
            else
            {
                HFldBerichtsstatus.bindControl(null, null);
                tsbtnAnnehmen.Visible = false;
            }


            //Die Priorität des dazugehörigen Inventars aus der ELA_CODE Tabelle auslesen

            if (gbStoerungsfelder.Visible && HFldDringlichkeit.Visible)
            {
                // The inventory's ELA_PRIO code value, if it parses as an integer, selects the
                // urgency whose Reihenfolge equals it; the first matching row is bound. A
                // non-numeric or missing value leaves the urgency unset.
                string ELA_PRIO = GlobalData.inventarDB.getinventarDatenByCodeFlag(InventarID, "ELA_PRIO");
                int ELA_PRIO_result = -1;
                if (Int32.TryParse(ELA_PRIO, out ELA_PRIO_result))
                {
                    para = new DataAccessParameterCollection();
                    para.Add("@PRIO", ELA_PRIO_result, SqlDbType.Int);
                    DataTable dt_MOD_DRINGLICHKEITEN = dal.getDataTable("SELECT ID, Bezeichnung FROM MOD_AB_DRINGLICHKEITEN WHERE Reihenfolge = @PRIO", para);
                    if (dt_MOD_DRINGLICHKEITEN != null && dt_MOD_DRINGLICHKEITEN.Rows.Count > 0)
                    {
                        int dreingID = Int32.Parse(dt_MOD_DRINGLICHKEITEN.Rows[0]["ID"].ToString());
                        string dreingBezeichnung = dt_MOD_DRINGLICHKEITEN.Rows[0]["Bezeichnung"].ToString();
                        HFldDringlichkeit.bindControl(dreingID, dreingBezeichnung);
                    }
                }
            }

            //Gemeldet von und vordefinierte Gruppe
            para = new DataAccessParameterCollection();
            // The reporter is the personnel entry whose "Nachname, Vorname" equals the user name
            // in sBenutzerID. If one is found, it is bound together with today's date; otherwise
            // both fields stay empty.
            para.Add("@BenutzerName", sBenutzerID, SqlDbType.NVarChar);
            DataTable dtBenutzerID = dal.getDataTable("SELECT ID FROM TBL_PERSONAL WHERE (Nachname + ', ' + Vorname) = @BenutzerName", para);
            if (dtBenutzerID.Rows.Count > 0)
            {
                HFldGemeldetVon.bindControl(dtBenutzerID.Rows[0]["ID"], sBenutzerID);
                HFldGemeldetAm.bindControl(DateTime.Now.ToShortDateString());
            }

            WarengruppeDB wDB = new WarengruppeDB(GlobalData.DAL);
            // The responsible group falls back in three steps: the Warengruppe's default personnel
            // group, then its dispatcher group, then the global dispatcher group. A null and an
            // empty default dictionary both lead to the dispatcher step. Tag "GRUPPE" marks that a
            // group rather than a person was bound.
            Dictionary<int, string> pg = wDB.getDefaultPersonalGruppe(pInventar.Warengruppe.ID);
            if (pg != null)
            {
                if (pg.Count > 0)
                {
                    foreach (KeyValuePair<int, string> pair in pg)
                    {
                        // With several pairs, each bind replaces the previous one, so the last
                        // pair stays.
                        HFldDurchzufuehrenVon.bindControl(pair.Key, (string)pair.Value);
                    }
                    HFldDurchzufuehrenVon.Tag = "GRUPPE";
                }
                else
                {
                    Dictionary<int, string> dp = wDB.getDispatcherPersonalGruppe(pInventar.Warengruppe.ID);
                    if (dp != null && dp.Count > 0)
                    {
                        foreach (KeyValuePair<int, string> pair in dp)
                        {
                            HFldDurchzufuehrenVon.bindControl(pair.Key, (string)pair.Value);
                        }
                        HFldDurchzufuehrenVon.Tag = "GRUPPE";
                    }
                    else
                    {
                        PersonalGruppeDB pgDB = new PersonalGruppeDB(GlobalData.DAL);
                        Personalgruppe pgGlobal = pgDB.GetGlobalDispatcher();
                        if (pgGlobal != null)
                        {
                            HFldDurchzufuehrenVon.bindControl(pgGlobal.ID, pgGlobal.Bezeichnung);
                            HFldDurchzufuehrenVon.Tag = "GRUPPE";
                        }
                    }
                }
            }
            else
            {
                Dictionary<int, string> dp = wDB.getDispatcherPersonalGruppe(pInventar.Warengruppe.ID);
                if (dp != null && dp.Count > 0)
                {
                    foreach (KeyValuePair<int, string> pair in dp)
                    {
                        HFldDurchzufuehrenVon.bindControl(pair.Key, (string)pair.Value);
                    }
                    HFldDurchzufuehrenVon.Tag = "GRUPPE";
                }
                else
                {
                    PersonalGruppeDB pgDB = new PersonalGruppeDB(GlobalData.DAL);
                    Personalgruppe pgGlobal = pgDB.GetGlobalDispatcher();
                    if (pgGlobal != null)
                    {
                        HFldDurchzufuehrenVon.bindControl(pgGlobal.ID, pgGlobal.Bezeichnung);
                        HFldDurchzufuehrenVon.Tag = "GRUPPE";
                    }
                }
            }

            para = new DataAccessParameterCollection();
            // The first booking type flagged IsStandardbuchungsart is preset; if there is none,
            // the field stays empty.
            DataTable dt_Buchungsart = dal.getDataTable("SELECT * FROM MOD_BUCHUNGSARTEN WHERE IsStandardbuchungsart = 1", para);
            if (dt_Buchungsart != null && dt_Buchungsart.Rows.Count > 0)
            {
                DataRow dr = dt_Buchungsart.Rows[0];
                HFldBuchungsart.bindControl(dr["ID"], dr["Name"].ToString());
            }

            para = new DataAccessParameterCollection();


            this.Refresh();
            // The booking-type change handler runs once with the preset value, as if the user had
            // picked it.
            HFldBuchungsart_HasChanged(this, EventArgs.Empty);
            //ÜBERPRÜFUNG SAVE-BUTTON ---> NUR INVENTARAUSWAHLBOX
            if (HFldBuchungsart.WertID != null)
            {
                // Save needs a booking type and all visible fields valid.
                tsbSave.Enabled = ControlKorrekt(this);
                // Closing needs the CloseArbeitsbericht function right; without it, the close
                // button stays disabled.
                if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "CloseArbeitsbericht"))
                {
                    if (Global.IsStoerungAktiv == false)
                    {
                        tsbtnAbschluss.Enabled = tsbSave.Enabled;
                    }
                    else
                    {
                        //ÜBERPRÜFUNG BERICHTSSTATUS ====> SCHON ANGENOMMEN??
                        Dictionary<int, string> StatusAngenommen = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Angenommen");
                        // In fault-report mode, closing also needs a status to be set and the
                        // current user to equal bearbeiterID. The status must also be the system
                        // status "Angenommen" or "Keiner". Only then does the close button follow
                        // Save.
                        Dictionary<int, string> StatusKeiner = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Keiner");


                        if ((HFldBerichtsstatus.WertID != null)
                            && (host.BenutzerID == bearbeiterID)
                            && (StatusAngenommen.ContainsKey((int)HFldBerichtsstatus.WertID)
                                || StatusKeiner.ContainsKey((int)HFldBerichtsstatus.WertID)
                                )
                              )
                        {
                            tsbtnAbschluss.Enabled = tsbSave.Enabled;
                        }
                        else
                        {
                            tsbtnAbschluss.Enabled = false;
                        }
                    }
                }
                else tsbtnAbschluss.Enabled = false;

            }
            else
            {
                tsbSave.Enabled = false;
                tsbtnAbschluss.Enabled = false;
            }
        }

        /// <summary>
        /// Handles key presses in the inventory entry field of a new work report. On Enter it looks
        /// up the item by inventory number, then by Anlagennummer. It checks the item and the
        /// user's rights, and on success starts the report setup.
        /// </summary>
        private void HFldInventarnummer4New_Enterpressed(object sender, KeyPressEventArgs e)
        {
            // Keys other than Enter are ignored.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (Convert.ToString(HFldInventarnummer4New.Wert).Length > 0)
                {
                    Inventar inventar = invDB.getInventar(HFldInventarnummer4New.Wert.ToString());
                    if (inventar == null)
                    {
                        inventar = invDB.getInventarByAnlagennummer(HFldInventarnummer4New.Wert.ToString(),
                            GlobalData.Host.Warengruppen, GlobalData.Host.Abteilungen, GlobalData.Host.Kostenstellen);
                    }
                    if (inventar != null)
                    {
                        // Only items whose Warengruppe has the attribute EINZEL can be the base of
                        // a work report. Otherwise the field is cleared after the message.
                        if (!inventar.Warengruppe.Attribute.Contains("EINZEL"))
                        {
                            MessageBox.Show("Artikel die nicht vereinzelt sind können nicht als Basis eines Arbeitsberichts gewählt werden.",
                                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            HFldInventarnummer4New.Wert = null;
                            HFldInventarnummer4New.WertID = null;
                            return;
                        }
                        bool ok = false;
                        //berechtigungsprüfung für freigegebende Books
                        if (inventar.Warengruppe != null || inventar.Abteilung != null)
                        {
                            //auf Abteilungen prüfen
                            var abtDB = new AbteilungDB(dal);
                            var wgDB = new WarengruppeDB(dal);


                            // The department and Warengruppe lists are loaded into GlobalData on
                            // first use and reused afterwards.
                            if (GlobalData.abteilungen == null)
                            {
                                GlobalData.abteilungen = abtDB.GetAbteilungen();
                            }

                            var abteilungen = GlobalData.abteilungen.get_Values_Berechtigt(GlobalData.UserRights);

                            // An item without a department passes this stage. One with a
                            // department passes only if that department is among those the user is
                            // entitled to.
                            ok = (inventar.Abteilung == null);
                            Predicate<Abteilung> abtDelegate = (Abteilung abt) => { return (inventar.Abteilung != null) && (abt.ID == inventar.Abteilung.ID); };
                            var abteilung = abteilungen.Find(abtDelegate);
                            if (abteilung != null)
                            {
                                ok = true;
                            }

                            //auf Warengruppen prüfen
                            if (ok)
                            {
                                ok = false;


                                if (GlobalData.Warengruppen == null)
                                {
                                    GlobalData.Warengruppen = wgDB.GetWarengruppen();
                                }

                                var warengruppen = GlobalData.Warengruppen.get_Values_Berechtigt(GlobalData.UserRights);

                                Predicate<Warengruppe> wgDelegate = (Warengruppe wg) => { return wg.ID == inventar.Warengruppe.ID; };
                                var warengruppe = warengruppen.Find(wgDelegate);
                                if (warengruppe != null)
                                {
                                    ok = true;
                                }

                                //auf Standorte prüfen
                                if (ok)
                                {
                                    ok = false;


                                    // The location stage passes when at least one of the item's
                                    // locations is open to the user and is not a container, or is
                                    // a parent container. An item without locations fails.
                                    var invStandorte = GlobalData.inventarDB.getStandorteByInventar(inventar.ID);
                                    foreach (var invStandort in invStandorte)
                                    {
                                        if ((GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", invStandort.StandortID.ToString())
                                             && !GlobalData.Standorte[invStandort.StandortID].IstContainer)
                                            || GlobalData.Standorte[invStandort.StandortID].IsParentContainer())
                                        {
                                            ok = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            ok = true;
                        }

                        if (ok)
                        {

                            // Number and ID are written back before handleInventarNummer, which
                            // returns at once if Wert is null.
                            HFldInventarnummer4New.Wert = inventar.Nummer;
                            HFldInventarnummer4New.WertID = inventar.ID;
                            handleInventarNummer(inventar);
                            HFldInventarnummer4New.Visible = false;
                        }
                        else
                        {
                            // A failed check leaves the typed entry in place and marks the field
                            // with an error sign.
                            HFldInventarnummer4New.setErrorSign(true, "Sie sind auf dieses Inventar nicht berechtigt.");
                        }
                    }
                    else
                    {
                        HFldInventarnummer4New.setErrorSign(true, "Die eingetragene Inventarnummer ist im System nicht vorhanden");
                    }
                }
                else
                {
                    HFldInventarnummer4New.setErrorSign(true, "Es muss eine Inventarnummer eingetragen werden");
                }
            }
        }

        /// <summary>
        /// Tells other open content views that business objects changed, passing ids and action
        /// through the host's content manager service. Nothing happens when the host or the service
        /// is missing.
        /// </summary>
        private void BusinessObjectChangedAusloesen(object ids, string pAction)
        {
            if (GlobalData.Host != null)
            {
                ElnoNoIvContent.Contract.IContentManager cm =
                (ElnoNoIvContent.Contract.IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(ElnoNoIvContent.Contract.IContentManager));
                if (cm != null)
                    cm.BuinessObjectChanged(this, ids, pAction);
            }
        }

        #region IContentNotifierimplementierung
        /// <summary>
        /// Reacts to change notices from other views. Only deletions with action "D" are handled.
        /// When the deleted ids include this view's work report, the view is disabled and the user
        /// is told.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            if (pAction.Equals("D"))
            {
                if (businessObject != null)
                {
                    if (businessObject.ToString().Length > 0)
                    {
                        // The runtime type must be exactly List<int>; other collections or a
                        // single id are ignored.
                        if (businessObject.GetType() == typeof(System.Collections.Generic.List<int>))
                        {
                            var bos = businessObject as List<int>;
                            if (bos != null)
                                for (int i = 0; i < bos.Count; i++)
                                {
                                    // The view's Name is compared with "ctrlDetails-" followed by
                                    // each deleted id. After the first match the loop stops, so
                                    // the message appears only once.
                                    if (Name.Equals("ctrlDetails-" + bos[i]))
                                    {
                                        Enabled = false;
                                        MessageBox.Show("Ein geöffneter Arbeitsbericht wurde gelöscht, das Bearbeiten dieses Berichts ist nicht mehr möglich.",
                  "Arbeitsberichte löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        break;
                                    }
                                }
                        }

                    }
                }
            }
        }
        #endregion
    }
}
