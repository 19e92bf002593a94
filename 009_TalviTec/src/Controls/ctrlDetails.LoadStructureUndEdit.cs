/*
 * Builds the editing UI of the work report detail view and moves data between its list views and
 * edit fields. loadStructure must run first: it sets the visibility and mandatory flags of groups
 * and fields, creates the column headers of the material and working-time lists, and saves the
 * original selection SQL of the inventory and location fields in their Tag properties.
 * loadMaterialRow4Edit and loadZeitRow4Edit later rebuild queries from those saved Tags and copy a
 * selected list row into the edit panel, which showMaterialEdit and showZeitEdit then show or
 * hide. showSummenpreise totals the list rows into cost labels, getMaximumLagerartikel supplies
 * the upper limit for the quantity field, and setReadOnly walks a control tree applying the
 * bReadOnly field.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using Infralution.Controls.VirtualTree;
using WeifenLuo.WinFormsUI;

namespace TalviTec.Controls
{
    public partial class ctrlDetails : WeifenLuo.WinFormsUI.Docking.DockContent,
        ZenraVo.ITF.IContentNotifier
    {
        /// <summary>
        /// Mandatory flags come from two sources. When Global.IsStoerungAktiv is set, the
        /// configuration table decides some fields. Otherwise, and for the other fields, a field is
        /// mandatory when its backing column in the SQL Server catalog is declared NOT NULL.
        /// </summary>
        private void loadStructure()
        {
            // One parameter collection is passed to every query in this method, including the
            // catalog queries that have no parameters.
            ZenraVo.DAL.DataAccessParameterCollection dapc = new ZenraVo.DAL.DataAccessParameterCollection();

            if (Global.IsStoerungAktiv)
            {
                // Kept in the dtTblAnwendung field because the mandatory flags for the two
                // "Durchzufuehren" fields further down read it again, and only when this same flag
                // is set.
                dtTblAnwendung = GlobalData.DBArbeitsberichte.getArbeitsberichteAllgemeinKonfig();

                isZwangskommentarFelder = GetBoolWertFromDataTable(dtTblAnwendung, "AB_FUNKTION_ZWANGSKOMMENTARFELDER");
                gbKostenpflicht.Visible = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_BEREICH_KOSTENPFLICHT_ANZEIGEN");
                if (gbKostenpflicht.Visible)
                {
                    // While the Kostenpflicht group is shown, its two toolbar buttons are hidden
                    // regardless of the confirmation setting read here.
                    isKostenpflichtBestaetigen = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_FUNKTION_KOSTENPFLICHTBESTAETIGEN");
                    tsbtnKostenpflicht.Visible = false;
                    tsbtnKostenpflichtVerweigern.Visible = false;

                }

                gbAllgemein.Visible = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_BEREICH_ALLGEMEIN_ANZEIGEN");
                gbDurchfuehrung.Visible = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_BEREICH_DURCHFUEHRUNG_ANZEIGEN");
                Abschluss.Visible = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_BEREICH_ABSCHLUSS_ANZEIGEN");

                gbStoerungsfelder.Visible = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_BEREICH_STOERUNGSPROZESS_ANZEIGEN");

                if (this.gbStoerungsfelder.Visible)
                {
                    HFldDringlichkeit.Visible = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_FELD_DRINGLICHKEIT_ANZEIGEN");
                    // The mandatory flag is read only for a visible urgency field, so a hidden
                    // field keeps whatever Pflichtfeld value it had before.
                    if (this.HFldDringlichkeit.Visible)
                        HFldDringlichkeit.Pflichtfeld = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_FELD_DRINGLICHKEIT_PFLICHT");

                    hdfExterneReferenz.Visible = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_FELD_EXREF_ANZEIGEN");

                }

                HFldBerichtsstatus.Pflichtfeld = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_FELD_BERICHTSSTATUS_PFLICHT");

                // For an imported report, the reference, booking type and reported-by/on fields
                // are locked so the imported values cannot be edited.
                if (GlobalData.DBArbeitsberichte.GetIsImportiert(ArbeitsberichtID))
                {
                    this.hdfExterneReferenz.Enabled = false;
                    this.HFldBuchungsart.Enabled = false;
                    this.HFldGemeldetVon.Enabled = false;
                    this.HFldGemeldetAm.Enabled = false;
                }
            }
            else
            {
                gbStoerungsfelder.Visible = false;
                gbKostenpflicht.Visible = false;
                tsbtnAnnehmen.Visible = false;
            }
            HuDlvVerbrauchsmaterial.Clear();
            // The group keys are bool.FalseString and bool.TrueString ("False"/"True"), the same
            // strings that bool.ToString() produces.
            HuDlvVerbrauchsmaterial.Groups.Add(bool.FalseString, "Lagermaterial");
            HuDlvVerbrauchsmaterial.Groups.Add(bool.TrueString, "Fremdmaterial");

            // The query runs with report ID -1, and only the column layout of the result is used
            // to build the headers.
            dapc.Add("@ArbeitsberichtID", -1, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sqlMaterial, dapc);

            // One width per displayed column, taken in order through i. Leading columns whose
            // caption ends in "ID" are skipped. For example, if sqlMaterial returned ID,
            // InventarID, Inventarnummer and more, Inventarnummer would be the first shown column
            // and get width 100. The array needs at least as many entries as there are displayed
            // columns.
            int[] w = new int[] { 100, 130, 70, 50, 90, 70, 600 };
            int i =0;
            int j = 0;
            // Only the leading run of "ID" columns is skipped. A column ending in "ID" that comes
            // after a normal column is still added as a header.
            while (dt.Columns[j].Caption.EndsWith("ID") && j < dt.Columns.Count)
            {
                j++;
            }
            for ( ; j < dt.Columns.Count; j++)
            {
                ColumnHeader lvw = HuDlvVerbrauchsmaterial.Columns.Add(dt.Columns[j].Caption, dt.Columns[j].Caption, w[i++]);
                // The header Tag keeps the short CLR type name of the column, such as "Decimal" or
                // "String".
                lvw.Tag = dt.Columns[j].DataType.Name;
                // This check compares the full type name, while the working-time loop compares the
                // short name. Both right-align decimal columns.
                if (dt.Columns[j].DataType.ToString() == "System.Decimal")
                {
                    lvw.TextAlign = HorizontalAlignment.Right;
                }
            }

            HFldMaterialInventarnummer.Tag = HFldMaterialInventarnummer.AuswahlBoxSQL;
            HFldMaterialStandort.Tag = HFldMaterialStandort.AuswahlBoxSQL;

            // The unreplaced template was saved in Tag just above. Here the live query gets -1 so
            // that no real inventory item filters the location list yet.
            HFldMaterialStandort.AuswahlBoxSQL = HFldMaterialStandort.AuswahlBoxSQL.Replace("@InventarID", "-1");

            HuDlvArbeitszeiten.Clear();
            dapc.Add("@ArbeitsberichtID", -1, SqlDbType.Int);
            dt = dal.getDataTable(sqlZeit, dapc);

            // A width of 0 keeps the sixth displayed column, and its subitems, in the list while
            // it takes no visible space.
            w = new int[] { 130, 120, 120, 70, 70, 0, 100, 600 };
            i = 0;
            j = 0;
            while (dt.Columns[j].Caption.EndsWith("ID") && j < dt.Columns.Count)
            {
                j++;
            }
            for (; j < dt.Columns.Count; j++)
            {
                ColumnHeader lvw = HuDlvArbeitszeiten.Columns.Add(dt.Columns[j].Caption, dt.Columns[j].Caption, w[i++]);
                lvw.Tag = dt.Columns[j].DataType.Name;
                if (dt.Columns[j].DataType.Name == "Decimal")
                {
                    lvw.TextAlign = HorizontalAlignment.Right;
                }
            }

            // Pflichtfelder aus den nicht nullbaren Spalten der Hauptbuchungen
            DataTable dtPropert = dal.getDataTable("SELECT syscolumns.name FROM sysobjects INNER JOIN syscolumns ON sysobjects.id = syscolumns.id WHERE (sysobjects.name = 'AB_HAUPTBUCHUNGEN') AND (syscolumns.isnullable = 0)", dapc);
            // The Hashtable is used as a set of column names. Add throws on a duplicate key, but
            // the column names of a single table are unique.
            Hashtable pflichtSpalten = new Hashtable();

            foreach (DataRow DR in dtPropert.Rows)
                pflichtSpalten.Add(DR[0].ToString(), null);    

            // Each field is mapped by hand to its backing column name in AB_HAUPTBUCHUNGEN, so
            // renaming a column silently drops the mandatory flag.
            HFldBuchungsart.Pflichtfeld = pflichtSpalten.Contains("BuchungsartID");
            HFldGemeldetVon.Pflichtfeld = pflichtSpalten.Contains("GemeldetVon");
            HFldGemeldetAm.Pflichtfeld = pflichtSpalten.Contains("GemeldetDatum");

            if (Global.IsStoerungAktiv)
            {
                // In fault-process mode the configuration decides, and the NOT NULL status of the
                // DurchzufuehrenVon column is ignored.
                HFldDurchzufuehrenVon.Pflichtfeld = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_FELD_DUERCHZUFUEHRENVON_PFLICHT");
            }
            else
            {
                HFldDurchzufuehrenVon.Pflichtfeld = pflichtSpalten.Contains("DurchzufuehrenVon");
            }

            if (Global.IsStoerungAktiv)
            {
                HFldDurchzufuehrenAm.Pflichtfeld = this.GetBoolWertFromDataTable(dtTblAnwendung, "AB_FELD_DUERCHZUFUEHRENAM_PFLICHT");
            }
            else
            {
                HFldDurchzufuehrenAm.Pflichtfeld = pflichtSpalten.Contains("DurchzufuehrenDatum");
            }

            HFldDurchgefuehrtVon.Pflichtfeld = pflichtSpalten.Contains("DurchgefuehrtVon");
            HFldDurchgefuehrtAm.Pflichtfeld = pflichtSpalten.Contains("DurchgefuehrtDatum");
            HFldAbgenommenVon.Pflichtfeld = pflichtSpalten.Contains("AbgenommenVon");
            HFldAbgenommenAm.Pflichtfeld = pflichtSpalten.Contains("AbgenommenDatum");

            //Durchführung
            HKFirma.Pflichtfeld = pflichtSpalten.Contains("FirmaID");
            HFldBuchungsnummer.Pflichtfeld = pflichtSpalten.Contains("Buchungsnummer");
            HFldArt.Pflichtfeld = pflichtSpalten.Contains("Art");
            HFldStatus.Pflichtfeld = pflichtSpalten.Contains("Status");

            // Verbrauchsmaterial
            DataTable dtMaterialPropert = dal.getDataTable("SELECT syscolumns.name FROM sysobjects INNER JOIN syscolumns ON sysobjects.id = syscolumns.id WHERE (sysobjects.name = 'AB_VERBRAUCHSMATERIAL') AND (syscolumns.isnullable = 0)", dapc);
            Hashtable MaterialHT = new Hashtable();

            foreach (DataRow DR in dtMaterialPropert.Rows)
                MaterialHT.Add(DR[0].ToString(), null);

            // The inventory number field's flag is taken from the Artikel column, the same column
            // used for the free-text article field.
            HFldMaterialInventarnummer.Pflichtfeld = MaterialHT.Contains("Artikel");
            HFldMaterialArtikel.Pflichtfeld = MaterialHT.Contains("Artikel");
            HFldMaterialStandort.Pflichtfeld = MaterialHT.Contains("StandortID");
            HZFMaterialMenge.Pflichtfeld = MaterialHT.Contains("Menge");
            HFldMaterialPreis.Pflichtfeld = MaterialHT.Contains("Preis");
            HFldMaterialNotiz.Pflichtfeld = MaterialHT.Contains("Notiz");

            // Arbeitszeiten
            DataTable dtZeitPropert = dal.getDataTable("SELECT syscolumns.name FROM sysobjects INNER JOIN syscolumns ON sysobjects.id = syscolumns.id WHERE (sysobjects.name = 'AB_ARBEITSZEITEN') AND (syscolumns.isnullable = 0)", dapc);
            Hashtable ZeitHT = new Hashtable();

            foreach (DataRow DR in dtZeitPropert.Rows)
                ZeitHT.Add(DR[0].ToString(), null);

            HFldZeitBeschreibung.Pflichtfeld = ZeitHT.Contains("Beschreibung");
            huDatenfeldZeitDauer.Pflichtfeld = ZeitHT.Contains("Dauer");
            HFldZeitKosten.Pflichtfeld = ZeitHT.Contains("Kosten");
            HFldZeitNotiz.Pflichtfeld = ZeitHT.Contains("Notiz");

            // The pattern accepts an optional minus sign, then digits and commas, then an optional
            // dot and more digits. For example, "1,234.50" and "-12" match, while ".5" and
            // "12.3.4" do not.
            HFldMaterialPreis.Regel = new Regex("^-?[\\d,]+\\.?\\d*$");
            HFldMaterialPreis.RegelToolTip = "Bitte geben Sie einen gültigen Preis an.";
            HFldZeitKosten.Regel = new Regex("^-?[\\d,]+\\.?\\d*$");
            HFldZeitKosten.RegelToolTip = "Bitte geben Sie einen gültigen Preis an.";
        }
        private void showSummenpreise()
        {
            double dSumme = 0;
            for (int i = 0; i < HuDlvVerbrauchsmaterial.Items.Count; i++)
            {
                double dMenge = Convert.ToDouble(HuDlvVerbrauchsmaterial.Items[i].SubItems["Menge"].Text);
                double dPreis = Convert.ToDouble(HuDlvVerbrauchsmaterial.Items[i].SubItems["Preis"].Text);
                dSumme = dSumme + (dMenge * dPreis);
            }
            lblMaterialkostenValue.Text = dSumme.ToString("F2") + " €";

            dSumme = 0;
            for (int i = 0; i < HuDlvArbeitszeiten.Items.Count; i++)
            {
                double dPreis = Convert.ToDouble(HuDlvArbeitszeiten.Items[i].SubItems["Preis"].Text);
                dSumme = dSumme + (dPreis);
            }
            lblPersonalkostenValue.Text = dSumme.ToString("F2") + " €";
        }

        private void loadMaterialRow4Edit(int Index)
        {
            loadMaterialRow4Edit(HuDlvVerbrauchsmaterial.Items[Index]);
        }
        /// <summary>
        /// A row counts as stock material when its InventarID cell is not empty. The row's values
        /// are copied into the edit fields, the quantity limits and unit type are set, and the
        /// selection query of the inventory field is rebuilt so it leaves out pairs already in the
        /// list.
        /// </summary>
        private void loadMaterialRow4Edit(ListViewItem lvi)
        {
            bool isDecimal = false;
            ZenraVo.DAL.DataAccessParameterCollection dapc = new ZenraVo.DAL.DataAccessParameterCollection();

            // The maximum is reset first, so that only stock rows get a real limit from
            // getMaximumLagerartikel.
            HZFMaterialMenge.Maximum = (decimal)0.00;
            bool bIsLagermaterial = (getLVIRow(lvi, "InventarID").Length > 0);
            chkMaterialLagermaterial.Checked = (bIsLagermaterial);

            DataTable dtMengeneinheiten = ZenraVo.BLL.Global.dtMengeneinheiten;

            if (bIsLagermaterial)
            {
                int InventarID = Convert.ToInt32(getLVIRow(lvi, "InventarID"));
                ZenraVo.BLL.InventarDB iDB = new ZenraVo.BLL.InventarDB(GlobalData.DAL, GlobalData.UserRights);
                ZenraVo.BLL.Inventar iN = iDB.getInventar(InventarID);
                string          _Mengeneinheit =  iN.Mengeneinheit;
                int             _MengeneinheitID = iN.MengeneinheitID;

                // Whether the unit allows decimals is looked up by unit ID. If no unit row
                // matches, isDecimal stays false.
                DataRow[] drMengeneinheit = dtMengeneinheiten.Select("ID = " + iN.MengeneinheitID);
                if (drMengeneinheit.Length > 0)
                    isDecimal = Convert.ToBoolean(drMengeneinheit[0]["IsDecimal"]);
                HZFMaterialMenge.IsDecimal = isDecimal;

                // The value is the inventory ID, and the display text is "Inventarnummer:
                // Artikel".
                this.HFldMaterialInventarnummer.bindControl(getLVIRow(lvi, "InventarID"), getLVIRow(lvi, "Inventarnummer") + ": " + getLVIRow(lvi, "Artikel"));
                this.HFldMaterialStandort.bindControl(getLVIRow(lvi, "StandortID"), getLVIRow(lvi, "Standort"));
                // Builds the location query from the template saved in Tag by loadStructure,
                // inserting the ID just bound to the inventory field.
                HFldMaterialStandort.AuswahlBoxSQL = Convert.ToString(HFldMaterialStandort.Tag).Replace("@InventarID", Convert.ToString(HFldMaterialInventarnummer.WertID));
                this.HFldMaterialArtikel.bindControl(null);
                HZFMaterialMenge.Maximum = getMaximumLagerartikel(getLVIRow(lvi, "InventarID"), getLVIRow(lvi, "StandortID"));

                // The price comes first from the inventory data value whose field definition has
                // this CodeFlag. If there is none, the price stored in the list row is used.
                String sql = "SELECT TBL_INVENTAR_DATEN.Wert FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID LEFT OUTER JOIN TBL_INVENTAR ON TBL_INVENTAR_DATEN.InventarID = TBL_INVENTAR.ID WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'ElnoNo2_Preis' AND TBL_INVENTAR_DATEN.InventarID = @InventarID";
                dapc.Add("@InventarID", getLVIRow(lvi, "InventarID"), SqlDbType.Int);
                DataTable tmpTable = dal.getDataTable(sql, dapc);
                if (tmpTable.Rows.Count > 0)
                {
                    // Dots are turned into commas before Convert.ToDecimal, which uses the current
                    // culture. This parse therefore expects a culture whose decimal separator is
                    // the comma, for example "3.5" becomes "3,5", which is read as 3.5.
                    HFldMaterialPreis.bindControl(Convert.ToDecimal(tmpTable.Rows[0][0].ToString().Replace('.', ',')).ToString("F2"));
                    HFldMaterialPreis.Berechtigt = true;
                }
                else
                {
                    HFldMaterialPreis.bindControl(Convert.ToDecimal(getLVIRow(lvi, "Preis").Replace('.', ',')).ToString("F2"));
                    HFldMaterialPreis.Berechtigt = true;
                }                
            }
            else
            {
                this.HFldMaterialInventarnummer.bindControl(null);
                this.HFldMaterialStandort.bindControl(null);
                this.HFldMaterialArtikel.bindControl(getLVIRow(lvi, "Artikel"));
                this.HFldMaterialMengeneinheit.bindControl(getLVIRow(lvi, "Mengeneinheit"));

                if (HFldMaterialMengeneinheit.Wert != null)
                {
                    // For external material the unit is matched by its name text rather than by an
                    // ID.
                    DataRow[] drMengeneinheit = dtMengeneinheiten.Select("Bezeichnung = '" + HFldMaterialMengeneinheit.Wert.ToString() + "'");
                    if (drMengeneinheit.Length > 0)
                        isDecimal = Convert.ToBoolean(drMengeneinheit[0]["IsDecimal"]);
                }
                HZFMaterialMenge.IsDecimal = isDecimal;

                HFldMaterialPreis.bindControl(Convert.ToDecimal(getLVIRow(lvi, "Preis").Replace('.', ',')).ToString("F2"));
                HFldMaterialPreis.Berechtigt = true;
            }
            // The quantity is bound after IsDecimal and Maximum have been set for this row.
            HZFMaterialMenge.bindControl(getLVIRow(lvi, "Menge"));
            this.HFldMaterialNotiz.bindControl(getLVIRow(lvi, "Notiz"));

            // exclude InventarID:StandortID from Cmb List
            exclude = "";
            // Builds a quoted, comma-separated list of "InventarID:StandortID" pairs from every
            // list row, for example 'InventarID 5 at location 2' and 'InventarID 7 at location 1'
            // give '5:2','7:1'. This string is stored in the exclude field.
            for (int i = 0; i < HuDlvVerbrauchsmaterial.Items.Count; i++)
            {
                exclude += "'";
                exclude += getLVIRow(HuDlvVerbrauchsmaterial.Items[i], "InventarID");
                exclude += ":";
                exclude += getLVIRow(HuDlvVerbrauchsmaterial.Items[i], "StandortID");
                exclude += "',";

            }
            exclude = exclude.TrimEnd(',');
            if (exclude.Length > 0)
            {
                // Inserts a WHERE clause before " ORDER BY " in the saved template. If the
                // template lacks that exact text with its surrounding spaces, the query is left
                // unchanged.
                HFldMaterialInventarnummer.AuswahlBoxSQL = ((string)HFldMaterialInventarnummer.Tag).Replace(" ORDER BY ", " WHERE (LTRIM(STR(InventarID)) + ':' + LTRIM(STR(StandortID))) NOT IN (" + exclude + ") ORDER BY ");
            }
            else
            {
                HFldMaterialInventarnummer.AuswahlBoxSQL = (string)HFldMaterialInventarnummer.Tag;
            }

            // change sql string
            if (chkMaterialLagermaterial.Checked)
            {
                string sql = "";
                if (exclude.Length > 0)
                {
                    // The same pair expression as above, written as an extra AND condition for the
                    // stock query below.
                    sql = " AND (LTRIM(STR(InventarID)) + ':' + LTRIM(STR(StandortID))) NOT IN (" + exclude + ")";
                }
                // For stock material, the list is limited to items whose goods group carries the
                // attribute code 'LAGER', minus the excluded pairs. The clause held in sql ends
                // with ")", so it joins directly onto "ORDER BY".
                HFldMaterialInventarnummer.AuswahlBoxSQL = "SELECT TOP 100 PERCENT TBL_INVENTAR.ID, dbo.TBL_INVENTAR.Inventarnummer, dbo.TBL_INVENTAR.Bezeichnung, dbo.TBL_INVENTAR.Inventarnummer + ': ' + dbo.TBL_INVENTAR.Bezeichnung + ';' + LTRIM(STR(dbo.TBL_INVENTAR_STANDORTE.StandortID))  + ';' + dbo.fnGetStandortName('', dbo.TBL_INVENTAR_STANDORTE.StandortID) AS Inventar, dbo.TBL_INVENTAR_STANDORTE.StandortID, dbo.fnGetStandortName('', dbo.TBL_INVENTAR_STANDORTE.StandortID) AS Standort, dbo.TBL_INVENTAR_STANDORTE.Menge FROM dbo.TBL_INVENTAR INNER JOIN dbo.TBL_INVENTAR_STANDORTE ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_STANDORTE.InventarID INNER JOIN dbo.TBL_STANDORTE ON dbo.TBL_INVENTAR_STANDORTE.StandortID = dbo.TBL_STANDORTE.ID INNER JOIN dbo.TBL_WARENGRUPPEN_ATTRIBUTE ON dbo.TBL_INVENTAR.WarengruppenID = dbo.TBL_WARENGRUPPEN_ATTRIBUTE.WarengruppenID INNER JOIN dbo.TBL_WARENGRUPPEN ON dbo.TBL_INVENTAR.WarengruppenID = dbo.TBL_WARENGRUPPEN.ID AND dbo.TBL_WARENGRUPPEN_ATTRIBUTE.WarengruppenID = dbo.TBL_WARENGRUPPEN.ID INNER JOIN dbo.TBL_ATTRIBUTE ON dbo.TBL_WARENGRUPPEN_ATTRIBUTE.AttributID = dbo.TBL_ATTRIBUTE.ID WHERE  (dbo.TBL_ATTRIBUTE.Code = 'LAGER')" + sql + "ORDER BY dbo.TBL_INVENTAR.Inventarnummer, dbo.TBL_INVENTAR.Bezeichnung, dbo.TBL_STANDORTE.ID";
            }
            else
            {
                // For external material, every inventory/location pair is offered, with no
                // exclusion applied.
                HFldMaterialInventarnummer.AuswahlBoxSQL = "SELECT TBL_INVENTAR.ID, Inventarnummer, Bezeichnung, (Inventarnummer + ': ' + Bezeichnung + ';' + LTRIM(STR(StandortID)) + ';' + dbo.fnGetStandortName('',StandortID)) Inventar, StandortID, dbo.fnGetStandortName('',StandortID) AS Standort, Menge FROM TBL_INVENTAR INNER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR.ID = InventarID INNER JOIN TBL_STANDORTE ON StandortID = TBL_STANDORTE.ID ORDER BY Inventarnummer, Bezeichnung, TBL_STANDORTE.ID";
            }

            // The checkbox Tag records the state the row was loaded with.
            chkMaterialLagermaterial.Tag = chkMaterialLagermaterial.Checked;

            // A closed report opens the panel in non-edit mode, which also clears the list
            // selection.
            if (this.isAbgeschlossen)
            {
                showMaterialEdit(false);
            }
            else
            {
                showMaterialEdit(true);
            }

            // Save starts disabled right after a row has been loaded.
            btnMaterialSave.Enabled = false;
        }

        private void loadZeitRow4Edit(int Index)
        {
            loadZeitRow4Edit(HuDlvArbeitszeiten.Items[Index]);
        }
        private void loadZeitRow4Edit(ListViewItem lvi)
        {
            // A description that is null, or blank after trimming, is bound as null rather than as
            // an empty string.
            if (lvi.SubItems["Beschreibung"].Text != null) { if (lvi.SubItems["Beschreibung"].Text.Trim().Length == 0) HFldZeitBeschreibung.bindControl(null); else HFldZeitBeschreibung.bindControl(lvi.SubItems["Beschreibung"].Text); } else HFldZeitBeschreibung.bindControl(null);
            // The start and end pickers are set only when the row holds a value. When it does not,
            // the matching checkbox is cleared.
            if (!string.IsNullOrEmpty(lvi.SubItems["Start"].Text))
            {
                cbStart.Checked = true;
                // The date picker gets only the date part, and the time picker gets the full
                // parsed value.
                dtStartDate.Value = DateTime.Parse(lvi.SubItems["Start"].Text).Date;
                dtStartTime.Value = DateTime.Parse(lvi.SubItems["Start"].Text);
            }
            else
            {
                cbStart.Checked = false;
            }
            if (!string.IsNullOrEmpty(lvi.SubItems["Ende"].Text))
            {
                cbEnde.Checked = true;
                dtEndeDate.Value = DateTime.Parse(lvi.SubItems["Ende"].Text).Date;
                dtEndeTime.Value = DateTime.Parse(lvi.SubItems["Ende"].Text);
            }
            else
            {
                cbEnde.Checked = false;
            }
            // The prefix "0" makes an empty cell parse as 0. For example, "45" becomes "045",
            // which is read as 45.
            huDatenfeldZeitDauer.bindControl(Convert.ToInt32("0" + lvi.SubItems["Zeit"].Text));
            HFldZeitKosten.bindControl(lvi.SubItems["Preis"].Text);
            // The cost can be edited by hand only when dStundensatz is 0.
            HFldZeitKosten.Berechtigt = (this.dStundensatz == 0);

            HFldZeitNotiz.bindControl(lvi.SubItems["Notiz"].Text);
            // The ID comes from the "AusgefuehrtVon" subitem and the display text from the
            // differently keyed "Ausgefuehrt Von" subitem.
            HFldZeitAusgefuehrtVon.bindControl(lvi.SubItems["AusgefuehrtVon"].Text, lvi.SubItems["Ausgefuehrt Von"].Text);
            if (this.isAbgeschlossen)
            {
                showZeitEdit(false);
            }
            else
            {
                showZeitEdit(true);
            }
            btnZeitSave.Enabled = false;
        }

        /// <summary>
        /// The stock-material checkbox decides which article fields appear: inventory number and
        /// location for stock, the free-text article for other material. bReadOnly overrides bEdit,
        /// so a read-only view never shows the panel.
        /// </summary>
        private void showMaterialEdit(bool bEdit)
        {
            gbMaterialEdit.Visible = bEdit;
            HFldMaterialInventarnummer.Visible = chkMaterialLagermaterial.Checked;
            HFldMaterialStandort.Visible = chkMaterialLagermaterial.Checked;
            HFldMaterialArtikel.Visible = !chkMaterialLagermaterial.Checked;
            btnMaterialDelete.Enabled = true;
            if (chkMaterialLagermaterial.Checked) // Lagermaterial
            {
                // Both branches set the same height of 240.
                gbMaterialEdit.Height = 240;
            }
            else // Fremdmaterial
            {
                gbMaterialEdit.Height = 240;
            }
            if (bReadOnly)
            {
                gbMaterialEdit.Visible = false;
            }
            else
            {
                gbMaterialEdit.Visible = bEdit;
            }
            // Leaving edit mode also removes the list selection.
            if (!bEdit)
            {
                HuDlvVerbrauchsmaterial.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Works like showMaterialEdit, for the working-time panel. bReadOnly hides the panel
        /// regardless of bEdit.
        /// </summary>
        private void showZeitEdit(bool bEdit)
        {
            gbZeitEdit.Visible = bEdit;
            btnZeitDelete.Enabled = true;
            if (bReadOnly)
            {
                gbZeitEdit.Visible = false;
            }
            else
            {
                gbZeitEdit.Visible = bEdit;
            }
            if (!bEdit)
            {
                HuDlvArbeitszeiten.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// The limit is the stock held at the given location plus the quantity this report has
        /// already booked for the same item and location. For example, 8 in stock and 2 already
        /// booked give a maximum of 10. A missing row, NULL or DBNull from either query counts as
        /// 0.
        /// </summary>
        private decimal getMaximumLagerartikel(object pInventarID, object pStandortID)
        {
            int         InventarID = Convert.ToInt32(pInventarID);
            int         StandortID = Convert.ToInt32(pStandortID);

            // Menge im Lager zum Inventar (InventarID, StandortID)
            ZenraVo.DAL.DataAccessParameterCollection Lagerdapc = new ZenraVo.DAL.DataAccessParameterCollection();
            Lagerdapc.Add("@InventarID", InventarID, SqlDbType.Int);
            Lagerdapc.Add("@StandortID", StandortID, SqlDbType.Int);
            String selStringLager = "SELECT Menge FROM tbl_inventar_standorte WHERE InventarID = @InventarID AND StandortID = @StandortID";
            Object LagerObject = dal.getScalarObject(selStringLager, Lagerdapc);
            Decimal LagerMenge = 0;
            if ((LagerObject != null) && (!LagerObject.Equals(DBNull.Value)))
                LagerMenge = Convert.ToDecimal(LagerObject);

            // Menge im Berich zum Inventar (InventarID, StandortID)
            ZenraVo.DAL.DataAccessParameterCollection BerichtDapc = new ZenraVo.DAL.DataAccessParameterCollection();
            BerichtDapc.Add("@InventarID", InventarID, SqlDbType.Int);
            BerichtDapc.Add("@StandortID", StandortID, SqlDbType.Int);
            // The @BuchungsID parameter is filled with this report's ArbeitsberichtID.
            BerichtDapc.Add("@BuchungsID", ArbeitsberichtID, SqlDbType.Int);
            // This query filters by InventarID and location and sums all matching rows.
            String selStringBericht = "SELECT SUM(Menge) FROM ab_verbrauchsmaterial WHERE InventarID = @InventarID AND StandortID = @StandortID AND BuchungsID = @BuchungsID";
            Object BerichtObject = dal.getScalarObject(selStringBericht, BerichtDapc);
            Decimal BerichtMenge = 0;
            if ((BerichtObject != null) && (!BerichtObject.Equals(DBNull.Value)))
                BerichtMenge = Convert.ToDecimal(BerichtObject);

            return LagerMenge + BerichtMenge;
        }

        /// <summary>
        /// Works by exact runtime type name, so a subclass of a listed type falls to the default
        /// case and only its children are visited. The &amp;= and |= operators can only withdraw
        /// rights, never grant them back, so a field that is already blocked stays blocked when
        /// bReadOnly is false.
        /// </summary>
        private void setReadOnly(Control ctrl)
        {
            switch (ctrl.GetType().ToString())
            {
                case "ZenraVo.CTR.HuDatenfeldDyn":
                    HuDatenfeldDyn hdfDyn = (HuDatenfeldDyn)ctrl;
                    hdfDyn.Berechtigt &= !bReadOnly;
                    break;
                case "ZenraVo.CTR.HuDatenfeldKontakt":
                    HuDatenfeldKontakt hdfKon = (HuDatenfeldKontakt)ctrl;
                    hdfKon.Berechtigt &= !bReadOnly;
                    break;
                case "ZenraVo.CTR.HuDatenfeldZeitdauer":
                    HuDatenfeldZeitdauer hdfZTdr = (HuDatenfeldZeitdauer)ctrl;
                    hdfZTdr.Berechtigt &= !bReadOnly;
                    break;
                case "System.Windows.Forms.TextBox":
                    TextBox txtBox = (TextBox)ctrl;
                    txtBox.ReadOnly |= bReadOnly;
                    // The back colour is reset to white so that a read-only text box keeps its
                    // normal appearance.
                    txtBox.BackColor = Color.White;
                    break;
                case "System.Windows.Forms.CheckBox":
                    CheckBox chkBox = (CheckBox)ctrl;
                    chkBox.Enabled &= !bReadOnly;
                    break;
                default:
                    // Containers and unlisted controls are walked recursively through their child
                    // controls.
                    foreach (Control c in ctrl.Controls)
                    {
                        setReadOnly(c);
                    }
                    break;
            }

            // These toolbar and panel settings run on every recursive call, so they are written
            // once per visited control with the same result each time.
            tsbtnAddFoto.Enabled = !bReadOnly;
            tsbtnDeleteFoto.Enabled = !bReadOnly;
            tsbSave.Visible = !bReadOnly;
            tsbtnAbschluss.Visible = !bReadOnly;
            tsbtnAblehnen.Visible = !bReadOnly;
            tsbtnAnnehmen.Visible = !bReadOnly;
            gbMaterialEdit.Visible = !bReadOnly;
            tscbTextvorlagen.Enabled = !bReadOnly;
            tsbtnArbeitszeitHinzufuegen.Enabled = !bReadOnly;
            tsbtnMaterialHinzufuegen.Enabled = !bReadOnly;

        }
    }
}
