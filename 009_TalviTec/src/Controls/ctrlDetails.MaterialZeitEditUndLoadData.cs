/*
 * Handles the consumable-material and work-time editors of the detail view and loads one work
 * report into the form. The save handlers read the editor fields and decide on a target item. When
 * the delete button is enabled, they edit the selected list item; otherwise they add the prepared
 * new item. Each value is written into a column by name through setLVIRow, and the handler then
 * hides the editor, recomputes the sums with showSummenpreise and raises HasChanged. loadData
 * reads the report row and binds every field, then sets which toolbar buttons are enabled from the
 * report status and the user's groups. It fills both list views and stores a CSV snapshot of each
 * in its Tag. Its TextChanged handler is detached while loading so that filling the form does not
 * count as a change.
 */
#region Using

using System;
using ZenraVo.BLL;
using ZenraVo.DAL;

using ZenraVo.CTR;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Media;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;

using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;
using TalviTec.Method;

#endregion

namespace TalviTec.Controls
{
    /// <summary>
    ///     Summary description for ctrlDetails.
    /// </summary>
    public partial class ctrlDetails : DockContent, IContentNotifier
    {


        #region Verbrauchsmaterial
        /// <summary>
        /// Builds one material row from the editor. If chkMaterialLagermaterial is checked, the
        /// item is stock material: the inventory ID, number, article, location and unit come from
        /// the selected inventory entry. Otherwise it is free material, taken from the article and
        /// unit fields. The unit defaults to "Stück" when neither source supplies one.
        /// </summary>
        private void btnMaterialSave_Click(object sender, System.EventArgs e)
        {
            string sInvId = "";
            string sStandortId = "";
            string sInvNr = "";
            string sArtikel;
            string sStandortStr = "";
            string sMenge = Convert.ToString(HZFMaterialMenge.Wert);
            string sMengeneinheit = "Stück";
            decimal dPreisTest;
            // Kept as the price when the entered text does not parse, so an empty or invalid price
            // is stored as zero.
            string sPreis = "0,00";

            // Dots are turned into commas before parsing. Under a culture with a comma decimal
            // separator, "12.5" becomes "12,5", parses to 12.5, and is stored as "12,50" because
            // of the two-decimal "F2" format.
            if (decimal.TryParse(Convert.ToString(HFldMaterialPreis.Wert).Replace('.', ','), out dPreisTest))
                sPreis = dPreisTest.ToString("F2");
            string sNotiz = Convert.ToString(HFldMaterialNotiz.Wert);

            ElnoNoListViewItem materialItem;

            if (chkMaterialLagermaterial.Checked)
            {
                sInvId = Convert.ToString(HFldMaterialInventarnummer.WertID);
                string sInventarText = Convert.ToString(HFldMaterialInventarnummer.Wert);
                // The inventory text is split at the first ": " into number and article. For
                // example, "A-17: Pumpe" gives sInvNr "A-17" and sArtikel "Pumpe". Without the
                // separator, the whole text becomes the article and the number stays empty.
                int idx = sInventarText.IndexOf(": ");
                if (idx >= 0)
                {
                    sInvNr = sInventarText.Substring(0, idx);
                    sArtikel = sInventarText.Substring(idx + 2);

                }
                else
                {
                    sArtikel = sInventarText;
                }

                sStandortId = Convert.ToString(HFldMaterialStandort.WertID);
                sStandortStr = Convert.ToString(HFldMaterialStandort.Wert);

                InventarDB inventarDB = new InventarDB(GlobalData.DAL, GlobalData.UserRights);
                // Requires a numeric inventory ID to be selected, because Convert.ToInt32 throws
                // on text that is not a number.
                Inventar inventar = inventarDB.getInventar(Convert.ToInt32(sInvId));
                if (inventar != null)
                {
                    // The unit stored on the inventory entry replaces the "Stück" default only
                    // when it is non-empty. A missing inventory record also keeps the default.
                    if (!String.IsNullOrEmpty(inventar.Mengeneinheit))
                        sMengeneinheit = inventar.Mengeneinheit;
                }
            }
            else
            {
                sArtikel = Convert.ToString(HFldMaterialArtikel.Wert);
                // The unit field overrides the default only when it holds a non-null, non-empty
                // value.
                if (HFldMaterialMengeneinheit.Wert != null && !String.IsNullOrEmpty((HFldMaterialMengeneinheit.Wert).ToString()))
                {
                    sMengeneinheit = (HFldMaterialMengeneinheit.Wert).ToString();
                }
            }

            // The enabled state of the delete button is the mode switch. Enabled means an existing
            // row is selected and is overwritten; SelectedItems[0] then requires a selection.
            // Disabled means the item prepared in newMaterialItem is appended.
            if (btnMaterialDelete.Enabled)
            {
                materialItem = (ElnoNoListViewItem)HuDlvVerbrauchsmaterial.SelectedItems[0];
            }
            else
            {
                materialItem = this.newMaterialItem;
                materialItem.ForeColor = Color.Black;
                materialItem.UseItemStyleForSubItems = false;
                HuDlvVerbrauchsmaterial.Items.Add(materialItem);
                // Rows added in the editor get the ID "-1" in their ID column.
                setLVIRow(materialItem, "ID", "-1");
            }
            // Groups are keyed by the text "True" or "False", from whether the inventory ID is
            // empty. Free material goes to "True" and stock material to "False". An edited item
            // that switches between stock and free material is moved to the other group.
            HuDlvVerbrauchsmaterial.Groups[(sInvId == "").ToString()].Items.Add(materialItem);
            setLVIRow(materialItem, "InventarID", sInvId);
            setLVIRow(materialItem, "StandortID", sStandortId);
            setLVIRow(materialItem, "Inventarnummer", sInvNr);
            setLVIRow(materialItem, "Artikel", sArtikel);
            setLVIRow(materialItem, "Standort", sStandortStr);
            setLVIRow(materialItem, "Menge", sMenge);
            setLVIRow(materialItem, "Mengeneinheit", sMengeneinheit);
            setLVIRow(materialItem, "Preis", sPreis);
            setLVIRow(materialItem, "Notiz", sNotiz);
            // Closing the editor before recomputing the sums means the totals include the row that
            // was just written.
            showMaterialEdit(false);
            showSummenpreise();
            this.HasChanged(sender, e);
        }

        /// <summary>
        /// Discards the editor input. Nothing is written, and a prepared new item is not added to
        /// the list.
        /// </summary>
        private void btnMaterialCancel_Click(object sender, System.EventArgs e)
        {
            showMaterialEdit(false);
        }

        /// <summary>
        /// Removes the first selected row, so a selection must exist. The sums are recomputed
        /// afterwards, so the removed row no longer counts.
        /// </summary>
        private void btnMaterialDelete_Click(object sender, System.EventArgs e)
        {
            HuDlvVerbrauchsmaterial.Items.Remove(HuDlvVerbrauchsmaterial.SelectedItems[0]);
            this.HasChanged(sender, e);
            showSummenpreise();
        }
        #endregion

        #region ZeitEdit
        /// <summary>
        /// Selecting a time row loads it into the editor by its index. Clearing the selection hides
        /// the editor.
        /// </summary>
        private void HuDlvArbeitszeiten_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (HuDlvArbeitszeiten.SelectedItems.Count > 0)
            {
                loadZeitRow4Edit(HuDlvArbeitszeiten.SelectedItems[0].Index);
            }
            else
            {
                showZeitEdit(false);

            }
        }

        /// <summary>
        /// The cost is derived from the hourly rate times the minutes divided by 60. With a rate of
        /// 48 and 90 minutes, 48 * 90 / 60 = 72, which is stored as "72.00" or "72,00" depending on
        /// culture. A rate of zero or below leaves the cost field untouched. The Save state is
        /// rechecked in either case.
        /// </summary>
        private void huDatenfeldZeitDauer_HasChanged(object sender, EventArgs e)
        {
            if (dStundensatz > 0) HFldZeitKosten.Wert = (dStundensatz * huDatenfeldZeitDauer.Minuten / 60).ToString("F2");
            ZeitEditChanged(sender, e);
        }

        /// <summary>
        /// Decides whether Save is enabled. The booking type counts as external when its text,
        /// upper-cased, starts with "FREMD". A booking that is not external and has no executing
        /// person keeps Save disabled. Otherwise all five fields must report IstKorrekt; the person
        /// field is checked even for external bookings.
        /// </summary>
        private void ZeitEditChanged(object sender, System.EventArgs e)
        {
            bool externeBuchung = Convert.ToString(HFldBuchungsart.Wert).ToUpper().StartsWith("FREMD");
            if ((HFldZeitAusgefuehrtVon.WertID == null || String.IsNullOrEmpty((HFldZeitAusgefuehrtVon.WertID).ToString())) && !externeBuchung)
            {
                btnZeitSave.Enabled = false;
            }
            else
            {
                btnZeitSave.Enabled = (this.HFldZeitBeschreibung.IstKorrekt && this.HFldZeitKosten.IstKorrekt &&
                     this.HFldZeitNotiz.IstKorrekt && this.huDatenfeldZeitDauer.IstKorrekt &&
                     this.HFldZeitAusgefuehrtVon.IstKorrekt);
            }

        }

        /// <summary>
        /// Prepares a new, unattached time item and opens it in the editor. Each subitem's default
        /// comes from subItemKeys by position. Subitems are named after the column header texts so
        /// that setLVIRow can find them by name.
        /// </summary>
        private void btnZeitNew_Click(object sender, System.EventArgs e)
        {
            DataAccessParameterCollection dalPara = new DataAccessParameterCollection();
            string[] subItemKeys = new string[] { 

                "", 
                "", 
                "0", 
                "" 
            };

            this.newZeitItem = new ElnoNoListViewItem(subItemKeys[0]);
            for (int i = 1; i < this.HuDlvArbeitszeiten.Columns.Count; i++)
            {
                this.newZeitItem.SubItems.Add(subItemKeys[i]);
            };
            for (int i = 0; i < this.HuDlvArbeitszeiten.Columns.Count; i++)
            {
                this.newZeitItem.SubItems[i].Name = this.HuDlvArbeitszeiten.Columns[i].Text;
            };
            // Only the schema of this result is used. NewRow creates a detached row with the
            // columns of sqlZeit, and that row becomes the item's Tag without being added to the
            // table.
            dalPara.Add("@ArbeitsberichtID", -1, SqlDbType.Int);
            DataTable dt = this.dal.getDataTable(sqlZeit, dalPara);
            newZeitItem.Tag = dt.NewRow();

            // Copies each default subitem text, from index 1 on, into the row through setLVIRow
            // using the subitem's column name.
            for (int i = 1; i < this.HuDlvArbeitszeiten.Columns.Count; i++)
            {
                setLVIRow(this.newZeitItem, this.newZeitItem.SubItems[i].Name, this.newZeitItem.SubItems[i].Text);
            }
            // Disabling delete puts the editor in new-entry mode, which btnZeitSave_Click reads to
            // append newZeitItem instead of overwriting the selection.
            this.loadZeitRow4Edit(this.newZeitItem);
            this.btnZeitDelete.Enabled = false;
        }

        /// <summary>
        /// Writes the editor values into either the selected time row or the new one. It uses the
        /// same delete-button mode switch as the material editor.
        /// </summary>
        private void btnZeitSave_Click(object sender, System.EventArgs e)
        {
            string sBeschreibung = Convert.ToString(this.HFldZeitBeschreibung.Wert);
            string sDauer = Convert.ToString(this.huDatenfeldZeitDauer.Minuten);
            // Unlike the material price, there is no fallback here. Convert.ToDecimal throws on
            // text that does not parse, so this relies on Save being enabled only while
            // HFldZeitKosten reports IstKorrekt.
            string sKosten = Convert.ToDecimal(Convert.ToString(this.HFldZeitKosten.Wert).Replace('.', ',')).ToString("F2");
            string sNotiz = Convert.ToString(this.HFldZeitNotiz.Wert);

            DateTime? dtVon = null;
            DateTime? dtBis = null;
            // Start and end are set only when their checkbox is checked. Each combines the date
            // picker's day with the time picker's time of day; a time picker at 14:30 gives that
            // day at 14:30.
            if (this.cbStart.Checked)
            {
                dtVon = dtStartDate.Value.Date + dtStartTime.Value.TimeOfDay;
            }
            if (this.cbEnde.Checked)
            {
                dtBis = dtEndeDate.Value.Date + dtEndeTime.Value.TimeOfDay;
            }

            PersonalDB personalDB = new PersonalDB(GlobalData.DAL);
            Personal personal = null;
            // The person is looked up only when an ID is selected. External bookings may have
            // none, in which case both person columns are cleared below.
            if (HFldZeitAusgefuehrtVon.WertID != null && !String.IsNullOrEmpty((HFldZeitAusgefuehrtVon.WertID).ToString()))
            {
                personal = personalDB.GetPersonal(Convert.ToInt32(HFldZeitAusgefuehrtVon.WertID));
            }
            ElnoNoListViewItem zeitItem;
            if (this.btnZeitDelete.Enabled)
            {
                zeitItem = (ElnoNoListViewItem)HuDlvArbeitszeiten.SelectedItems[0];
            }
            else
            {
                zeitItem = this.newZeitItem;
                zeitItem.ForeColor = Color.Black;
                zeitItem.UseItemStyleForSubItems = false;
                HuDlvArbeitszeiten.Items.Add(zeitItem);
                setLVIRow(zeitItem, "ID", "-1");
            }
            setLVIRow(zeitItem, "Beschreibung", sBeschreibung);
            // A null nullable DateTime turns into an empty string, so an unchecked start or end
            // clears the cell.
            setLVIRow(zeitItem, "Start", dtVon.ToString());
            setLVIRow(zeitItem, "Ende", dtBis.ToString());
            setLVIRow(zeitItem, "Zeit", sDauer);
            setLVIRow(zeitItem, "Preis", sKosten);
            setLVIRow(zeitItem, "Notiz", sNotiz);
            if (personal != null)
            {
                // Two columns are written. "AusgefuehrtVon" holds the person ID, and "Ausgefuehrt
                // Von" holds the display text "Nachname, Vorname".
                setLVIRow(zeitItem, "AusgefuehrtVon", personal.ID.ToString());
                setLVIRow(zeitItem, "Ausgefuehrt Von", personal.Nachname + ", " + personal.Vorname);
            }
            else
            {
                setLVIRow(zeitItem, "AusgefuehrtVon", "");
                setLVIRow(zeitItem, "Ausgefuehrt Von", "");
            }

            // As with material, the editor is closed before recomputing the sums and raising
            // HasChanged.
            showZeitEdit(false);
            showSummenpreise();
            this.HasChanged(sender, e);
        }

        /// <summary>
        /// Discards the editor input without touching the list.
        /// </summary>
        private void btnZeitCancel_Click(object sender, System.EventArgs e)
        {
            showZeitEdit(false);
        }

        /// <summary>
        /// Removes the first selected time row, so a selection must exist, and then recomputes the
        /// totals.
        /// </summary>
        private void btnZeitDelete_Click(object sender, System.EventArgs e)
        {
            HuDlvArbeitszeiten.Items.Remove(HuDlvArbeitszeiten.SelectedItems[0]);
            this.HasChanged(sender, e);
            showSummenpreise();
        }
        #endregion

        /// <summary>
        /// Fills the whole form for ArbeitsberichtID. The steps run in order: header row, captions,
        /// labels, assignment, status-dependent permissions, remaining fields, read-only state,
        /// material rows, time rows, and finally comments and notes.
        /// </summary>
        private void loadData()
        {
            DataAccessParameterCollection dalPara = new DataAccessParameterCollection();
            bool fotoErlaubt = true;
            // Detached so that setting the defect text during loading does not fire HasChanged. It
            // is re-attached near the end. Removing a handler that is not subscribed does nothing.
            txtMaengelBericht.TextChanged -= new System.EventHandler(this.HasChanged);

            // The structure is loaded before any field is bound to its value.
            this.loadStructure();

            dalPara.Add("@ArbeitsberichtID", this.ArbeitsberichtID, SqlDbType.Int);
            // Reads the one report row. Subselects resolve names for IDs, and columns with spaces
            // such as 'erstellt von' are read below by these aliases.
            DataTable dt = dal.getDataTable("SELECT ID, BuchungsartID,\r\n            (SELECT Name FROM MOD_BUCHUNGSARTEN WHERE ID = BuchungsartID) AS Buchungsart, \r\n            InventarID, (SELECT Inventarnummer FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarnummer,\r\n            (SELECT Bezeichnung FROM TBL_INVENTAR WHERE ID = InventarID) AS Inventarbezeichnung, \r\n            ErstelltVon, (SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = ErstelltVon) AS 'erstellt von', ErstelltDatum AS 'erstellt am', \r\n            GemeldetVon, (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = GemeldetVon) AS 'gemeldet von', GemeldetDatum AS 'gemeldet am', \r\n            DurchzufuehrenVon, (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchzufuehrenVon) AS 'durchzufuehren von', DurchzufuehrenDatum AS 'durchzufuehren am', \r\n            DurchgefuehrtVon, (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchgefuehrtVon) AS 'durchgefuehrt von', DurchgefuehrtDatum AS 'durchgefuehrt am', \r\n            AbgenommenVon, (SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = AbgenommenVon) AS 'abgenommen von', AbgenommenDatum AS 'abgenommen am', \r\n            AbgeschlossenVon, (SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE ID = AbgeschlossenVon) AS 'abgeschlossen von', AbgeschlossenDatum AS 'abgeschlossen am', \r\n            FirmaID, (SELECT Name FROM bTBL_Firmen WHERE ID = FirmaID) AS Firma, \r\n            Buchungsnummer, Art, Status, Maengelbericht, DringlichkeitID, (SELECT BEZEICHNUNG FROM MOD_AB_DRINGLICHKEITEN WHERE ID = DringlichkeitID) AS Dringlichkeit, \r\n            ExterneReferenz, Berichtsstatus, (SELECT Name FROM MOD_AB_Berichtsstatus WHERE ID = Berichtsstatus) AS BerichtsstatusName , Abrechenbar, AnfahrtBeruecksichtigen, \r\n            Kommentar, DurchzufuehrenVonGruppe, (SELECT Bezeichnung FROM pTBL_PERSONALGRUPPEN WHERE ID = DurchzufuehrenVonGruppe) AS DurchzufuehrenVonGruppeName, \r\n            KostenpflichtBestaetigt, Importiert, AngenommenVon, AngenommenAm, ErstannahmeVon, ErstannahmeAm  \r\n            FROM AB_HAUPTBUCHUNGEN \r\n            WHERE ID = @ArbeitsberichtID ORDER BY ID", dalPara);

            // Assumes the report exists. An empty result makes Rows[0] throw.
            DataRow dr = dt.Rows[0];

            // The inventory object is kept in inv; its Warengruppe decides the dispatcher check
            // below.
            inv = GlobalData.inventarDB.getInventar(Convert.ToInt32(dr["InventarID"]));
            this.HFldInventarnummer4New.bindControlByID(inv.ID);

            // Fills the placeholders in the caption and tab text. When the fault module is active
            // and the report is imported with an external reference, that reference replaces the
            // internal ID for <ab_id> and <NEU>. For example, "<inv_n> - <ab_id>" with number
            // "A-17" and ID 42 becomes "A-17 - 42". Once replaced, the placeholders are gone, so a
            // second call changes nothing.
            if (Global.IsStoerungAktiv && GlobalData.DBArbeitsberichte.GetIsImportiert(ArbeitsberichtID) && !string.IsNullOrEmpty(dr["ExterneReferenz"].ToString()))
            {
                lblCaption.Text = lblCaption.Text.Replace("<inv_n>", dr["Inventarnummer"].ToString()).Replace(
                "<inv_b>", dr["Inventarbezeichnung"].ToString()).Replace("<ab_id>", dr["ExterneReferenz"].ToString()).Replace("<NEU>", dr["ExterneReferenz"].ToString());

                this.TabText = this.TabText.Replace("<inv_n>", dr["Inventarnummer"].ToString()).Replace(
                    "<inv_b>", dr["Inventarbezeichnung"].ToString()).Replace("<ab_id>", dr["ExterneReferenz"].ToString()).Replace("<NEU>", dr["ExterneReferenz"].ToString());
            }
            else
            {
                lblCaption.Text = lblCaption.Text.Replace("<inv_n>", dr["Inventarnummer"].ToString()).Replace(
                "<inv_b>", dr["Inventarbezeichnung"].ToString()).Replace("<ab_id>", dr["ID"].ToString()).Replace("<NEU>", dr["ID"].ToString());

                this.TabText = this.TabText.Replace("<inv_n>", dr["Inventarnummer"].ToString()).Replace(
                    "<inv_b>", dr["Inventarbezeichnung"].ToString()).Replace("<ab_id>", dr["ID"].ToString()).Replace("<NEU>", dr["ID"].ToString());
            }

            // Dispatcher status depends on the inventory's Warengruppe and the current user. It
            // lets dispatchers edit new reports of groups they are not in.
            if (Global.IsStoerungAktiv)
            {
                isDispatcher = GlobalData.DBArbeitsberichte.GetIsUserDispatcher(inv.Warengruppe.ID, host.BenutzerID);
            }

            this.lblErstelltVon.Text = dr["erstellt von"].ToString();
            this.lblErstelltVon.Tag = Convert.ToInt32(dr["ErstelltVon"]);
            this.lblErstelltDatum.Text = dr["erstellt am"].ToString();
            // The closing labels change only when the query returned a value. A non-empty closing
            // date also marks the report as closed.
            if (dr["abgeschlossen von"].ToString().Length > 0) this.lblAbgeschlossenVon.Text = dr["abgeschlossen von"].ToString();
            if (dr["abgeschlossen am"].ToString().Length > 0)
            {
                this.lblAbgeschlossenDatum.Text = dr["abgeschlossen am"].ToString();
                this.isAbgeschlossen = true;
            }

            // The cost-confirmation buttons are shown and enabled only if all of these hold: the
            // report is closed, confirmation is required, the user has the
            // KostenpflichtBestaetigen right, costs are not yet confirmed, and Abrechenbar is
            // true. bool.TryParse leaves the flag false for a null or unparseable value.
            if (isAbgeschlossen && isKostenpflichtBestaetigen)
            {
                bool.TryParse(dr["KostenpflichtBestaetigt"].ToString(), out isKostenpflichtBestaetigt);
                HFldAbrechenbar.bindControl(dr["Abrechenbar"]);
                if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "KostenpflichtBestaetigen") && !isKostenpflichtBestaetigt && Convert.ToBoolean(HFldAbrechenbar.Wert))
                {
                    tsbtnKostenpflicht.Enabled = true;
                    tsbtnKostenpflichtVerweigern.Enabled = true;
                    tsbtnKostenpflicht.Visible = true;
                    tsbtnKostenpflichtVerweigern.Visible = true;
                }
                else
                {
                    tsbtnKostenpflicht.Enabled = false;
                    tsbtnKostenpflichtVerweigern.Enabled = false;

                    tsbtnKostenpflicht.Visible = false;
                    tsbtnKostenpflichtVerweigern.Visible = false;
                }
            }
            else
            {
                // Without the closed-and-required condition, the confirmation buttons are hidden
                // and their enabled state is left as it was.
                tsbtnKostenpflicht.Visible = false;
                tsbtnKostenpflichtVerweigern.Visible = false;
                tsbtnKostenpflicht.Visible = false;
                tsbtnKostenpflichtVerweigern.Visible = false;
            }

            HFldBuchungsart.bindControl(dr["BuchungsartID"], dr["Buchungsart"]);

            HFldGemeldetVon.bindControl(dr["GemeldetVon"], dr["gemeldet von"]);
            HFldGemeldetAm.bindControl(dr["gemeldet am"]);

            // The assignment is either a person or a personnel group, and the Tag records which
            // one ("PERSONAL" or "GRUPPE"). A person wins when both columns are set, and an empty
            // binding is used when neither is.
            if (dr["DurchzufuehrenVon"] != DBNull.Value)
            {
                HFldDurchzufuehrenVon.bindControl(dr["DurchzufuehrenVon"], dr["durchzufuehren von"]);
                HFldDurchzufuehrenVon.Tag = "PERSONAL";
            }
            else if (dr["DurchzufuehrenVonGruppe"] != DBNull.Value)
            {
                HFldDurchzufuehrenVon.bindControl(dr["DurchzufuehrenVonGruppe"], dr["DurchzufuehrenVonGruppeName"]);
                HFldDurchzufuehrenVon.Tag = "GRUPPE";
            }
            else
            {
                HFldDurchzufuehrenVon.bindControl(null);
            }


            if (Global.IsStoerungAktiv)
            {
                // When the first-acceptance user is set, the name and time are shown and
                // erstannahmeUserID is kept. A non-null but empty value leaves the group box's
                // visibility unchanged.
                if (dr["ErstannahmeVon"] != DBNull.Value)
                {
                    if (!string.IsNullOrEmpty(dr["ErstannahmeVon"].ToString()))
                    {
                        BenutzerDB benutzerDB = new BenutzerDB(this.dal);
                        Benutzer benutzerTmp = benutzerDB.GetBenutzer(int.Parse(dr["ErstannahmeVon"].ToString()));
                        this.erstannahmeUserID = int.Parse(dr["ErstannahmeVon"].ToString());
                        lblErstannahmeVonValue.Text = benutzerTmp.Vorname + " " + benutzerTmp.Nachname;
                        lblErstannahmeAmValue.Text = dr["ErstannahmeAm"].ToString();
                        gbErstannahme.Visible = true;
                    }
                }
                else
                {
                    gbErstannahme.Visible = false;
                }


                // The cost fields are bound only when their group box is visible.
                if (gbKostenpflicht.Visible)
                {
                    HFldAbrechenbar.bindControl(dr["Abrechenbar"]);
                    HFldAnfahrt.bindControl(dr["AnfahrtBeruecksichtigen"]);
                    HFldKommentar.bindControl(dr["Kommentar"]);
                }

                if (gbStoerungsfelder.Visible)
                {
                    // Stays 0 when the status is null or does not parse, and 0 is then looked up
                    // in the status dictionaries below.
                    int berichtsStatusID = 0;
                    this.hdfExterneReferenz.bindControl(dr["ExterneReferenz"]);
                    if (HFldDringlichkeit.Visible)
                    {
                        if (dr["DringlichkeitID"] != DBNull.Value)
                        {
                            HFldDringlichkeit.bindControl(dr["DringlichkeitID"], dr["Dringlichkeit"]);
                        }
                        else
                        {
                            HFldDringlichkeit.bindControl(null, null);
                        }
                    }
                    if (dr["Berichtsstatus"] != DBNull.Value)
                    {
                        HFldBerichtsstatus.bindControl(dr["Berichtsstatus"], dr["BerichtsstatusName"]);
                        int.TryParse(dr["Berichtsstatus"].ToString(), out berichtsStatusID);
                    }
                    else
                    {
                        HFldBerichtsstatus.bindControl(null, null);
                    }

                    // The current user's personnel groups decide who may accept, take over or add
                    // photos.
                    PersonalgruppeDictionary dictPersonalgruppen = GlobalData.personalGruppenDB.GetPersonalgruppenDictionaryByBenutzer(this.host.BenutzerID);
                    if (GlobalData.StandardBerichtsstatus != null)
                    {
                        // A status listed in StandardBerichtsstatus counts as new. Status changes,
                        // closing, time and material entries are locked, and rejecting is hidden.
                        // Members of the assigned group, or dispatchers, may edit the equipment
                        // and fault fields. Only group members may accept and add photos, so a
                        // dispatcher outside the group gets editable fields but no accept or photo
                        // buttons.
                        if (GlobalData.StandardBerichtsstatus.ContainsKey(berichtsStatusID))
                        {
                            // Berichtsstatus "NEU"
                            this.gbKostenpflicht.Enabled = false;
                            this.HFldBerichtsstatus.Enabled = false;
                            tsbtnAblehnen.Visible = false;
                            tsbtnAbschluss.Enabled = false;
                            tsbtnArbeitszeitHinzufuegen.Enabled = false;
                            tsbtnMaterialHinzufuegen.Enabled = false;
                            tsbtnAnnehmen.Image = global::TalviTec.Properties.Resources.annehmen;
                            if (this.HFldDurchzufuehrenVon.WertID != null)
                            {
                                if (dictPersonalgruppen.Contains((int)this.HFldDurchzufuehrenVon.WertID) || isDispatcher)
                                {
                                    this.gbAnlage.Enabled = true;
                                    this.gbStoerungsfelder.Enabled = true;
                                    if (dictPersonalgruppen.Contains((int)this.HFldDurchzufuehrenVon.WertID))
                                    {
                                        tsbtnAnnehmen.Enabled = true;
                                        tsbtnAddFoto.Enabled = true;
                                    }
                                    else
                                    {
                                        tsbtnAnnehmen.Enabled = false;
                                        tsbtnAddFoto.Enabled = false;
                                        fotoErlaubt = false;
                                    }
                                }
                                else
                                {
                                    this.gbAnlage.Enabled = false;
                                    this.gbStoerungsfelder.Enabled = false;
                                    tsbtnAnnehmen.Enabled = false;
                                    tsbtnAddFoto.Enabled = false;
                                    fotoErlaubt = false;
                                }
                            }
                        }
                        else
                        {
                            // Covers the "Angenommen" and "Keiner" statuses. Once someone has
                            // accepted the report, that user is shown as processor. Any other user
                            // sees the form locked. Members of the assigned group may take it over
                            // through the same button, relabelled "Übernehmen". The accepting user
                            // gets reject, status, time, material and text editing, but cannot
                            // change the assignment.
                            Dictionary<int, string> dictAngenommen = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Angenommen");
                            Dictionary<int, string> dictKeiner = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Keiner");
                            if (dictAngenommen.ContainsKey(berichtsStatusID) || dictKeiner.ContainsKey(berichtsStatusID))
                            {
                                // Berichtsstatus "Angenommen"
                                if (dr["AngenommenVon"].ToString().Length > 0)
                                {
                                    gbBearbeiter.Visible = true;
                                    BenutzerDB benutzerDB = new BenutzerDB(this.dal);
                                    Benutzer benutzerTmp = benutzerDB.GetBenutzer(int.Parse(dr["AngenommenVon"].ToString()));
                                    this.bearbeiterID = benutzerTmp.ID;
                                    lblAngenommenVonValue.Text = benutzerTmp.Vorname + " " + benutzerTmp.Nachname;
                                    if (dr["AngenommenAm"].ToString().Length > 0)
                                    {
                                        this.lblAngenommenAmValue.Text = dr["AngenommenAm"].ToString();
                                    }
                                    if (host.BenutzerID != benutzerTmp.ID)
                                    {
                                        this.gbAnlage.Enabled = false;
                                        this.gbStoerungsfelder.Enabled = false;
                                        this.gbKostenpflicht.Enabled = false;
                                        tsbtnAbschluss.Enabled = false;
                                        tsbtnArbeitszeitHinzufuegen.Enabled = false;
                                        tsbtnMaterialHinzufuegen.Enabled = false;
                                        txtMaengelBericht.Enabled = false;
                                        tscbTextvorlagen.Enabled = false;
                                        // The cast to int requires the assignment field to hold a
                                        // boxed int ID.
                                        if (dictPersonalgruppen.Contains((int)this.HFldDurchzufuehrenVon.WertID))
                                        {
                                            tsbtnAnnehmen.Visible = true;
                                            tsbtnAnnehmen.Enabled = true;
                                            tsbtnAnnehmen.Text = "Übernehmen";
                                            tsbtnAnnehmen.Image = global::TalviTec.Properties.Resources.übernehmen;
                                        }
                                        else
                                        {
                                            tsbtnAnnehmen.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        tsbtnAnnehmen.Visible = false;
                                        tsbtnAblehnen.Visible = true;
                                        this.HFldBerichtsstatus.Enabled = true;
                                        this.HFldDurchzufuehrenVon.Enabled = false;
                                        tsbtnArbeitszeitHinzufuegen.Enabled = true;
                                        tsbtnMaterialHinzufuegen.Enabled = true;
                                        txtMaengelBericht.Enabled = true;
                                        tscbTextvorlagen.Enabled = true;
                                    }
                                }
                                else
                                {
                                    gbBearbeiter.Visible = false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without the fault module, photos are always allowed here.
                tsbtnAddFoto.Enabled = true;
            }
            HFldDurchzufuehrenAm.bindControl(dr["durchzufuehren am"]);

            HFldDurchgefuehrtVon.bindControl(dr["DurchgefuehrtVon"], dr["durchgefuehrt von"]);
            // The change handler is invoked directly so that state depending on the executing
            // person is applied without a user edit. The same is done for the booking type below.
            HFldDurchgefuehrtVon_HasChanged(null, null);
            HFldDurchgefuehrtAm.bindControl(dr["durchgefuehrt am"]);

            HFldAbgenommenVon.bindControl(dr["AbgenommenVon"], dr["abgenommen von"]);
            HFldAbgenommenAm.bindControl(dr["abgenommen am"]);

            if (dr["FirmaID"] != DBNull.Value) HKFirma.bindControl(new KontaktDB(this.dal).GetKontakt(Convert.ToInt32(dr["FirmaID"])));
            else HKFirma.bindControl((Kontakt)null);

            HFldBuchungsnummer.bindControl(dr["Buchungsnummer"]);

            HFldArt.bindControl(dr["Art"]);
            HFldStatus.bindControl(dr["Status"]);

            HFldBuchungsart_HasChanged(null, null);

            // A report with a closing date becomes read-only. setReadOnly is then applied starting
            // from this control.
            bReadOnly = !dr["abgeschlossen am"].Equals(DBNull.Value);
            if (bReadOnly) this.setReadOnly(this);

            // The Tag keeps the loaded defect text next to the displayed copy.
            txtMaengelBericht.Tag = dr["MaengelBericht"].ToString();
            this.txtMaengelBericht.Text = (string)txtMaengelBericht.Tag;

            dalPara.Add("@ArbeitsberichtID", this.ArbeitsberichtID, SqlDbType.Int);
            DataTable dtMaterial = dal.getDataTable(sqlMaterial, dalPara);
            // Only the leading columns whose caption ends in "ID" are skipped. The first other
            // column becomes the item text, and every later column, including later ID columns,
            // becomes a subitem. With columns ID, InventarID, Artikel, Menge and Preis, the item
            // text is Artikel and the subitems are Menge and Preis. Decimals are shown with two
            // places through "F2", so 12.5 becomes "12.50" or "12,50".
            foreach (DataRow dtRow in dtMaterial.Rows)
            {
                int i = 0;
                while (dtMaterial.Columns[i].Caption.EndsWith("ID") && i < dtMaterial.Columns.Count) i++;
                ElnoNoListViewItem materialItem = new ElnoNoListViewItem(dtRow[i].ToString());
                i++;
                for (; i < dtRow.ItemArray.GetLength(0); i++)
                {
                    string sSubItem = dtRow[i].ToString();
                    if (dtRow[i].GetType().Name == "Decimal")
                    {
                        sSubItem = ((decimal)dtRow[i]).ToString("F2");
                    }

                    materialItem.SubItems.Add(sSubItem);
                }
                i = 0;
                // Names the subitems after the column headers so that setLVIRow can address them.
                // This needs at least as many subitems as columns.
                for (; i < this.HuDlvVerbrauchsmaterial.Columns.Count; i++)
                {
                    materialItem.SubItems[i].Name = this.HuDlvVerbrauchsmaterial.Columns[i].Text;
                }
                // The source DataRow stays in the Tag next to the displayed texts.
                materialItem.Tag = dtRow;
                materialItem.ForeColor = Color.Black;
                materialItem.UseItemStyleForSubItems = false;
                // A null InventarID converts to an empty string. Such rows go to the "True" group
                // for free material and the rest to "False", matching the keys used when saving.
                this.HuDlvVerbrauchsmaterial.Groups[(dtRow["InventarID"].ToString() == "").ToString()].Items.Add(materialItem);
                this.HuDlvVerbrauchsmaterial.Items.Add(materialItem);
            }
            // The CSV snapshot is taken after all loaded rows are in the list.
            HuDlvVerbrauchsmaterial.Tag = this.GetCSV(this.HuDlvVerbrauchsmaterial);

            dalPara.Add("@ArbeitsberichtID", this.ArbeitsberichtID, SqlDbType.Int);
            // Time rows are loaded in the same way as material rows but without groups.
            DataTable dtZeit = dal.getDataTable(sqlZeit, dalPara);
            foreach (DataRow dtRow in dtZeit.Rows)
            {
                int i = 0;
                while (dtZeit.Columns[i].Caption.EndsWith("ID") && i < dtZeit.Columns.Count) i++;
                ElnoNoListViewItem zeitItem = new ElnoNoListViewItem(dtRow[i].ToString());
                i++;
                for (; i < dtRow.ItemArray.GetLength(0); i++)
                {
                    string sSubItem = dtRow[i].ToString();
                    if (dtRow[i].GetType().Name == "Decimal")
                    {
                        sSubItem = ((decimal)dtRow[i]).ToString("F2");
                    }

                    zeitItem.SubItems.Add(sSubItem);
                }
                i = 0;
                for (; i < this.HuDlvArbeitszeiten.Columns.Count; i++)
                {
                    zeitItem.SubItems[i].Name = this.HuDlvArbeitszeiten.Columns[i].Text;
                }
                zeitItem.Tag = dtRow;
                zeitItem.ForeColor = Color.Black;
                zeitItem.UseItemStyleForSubItems = false;
                this.HuDlvArbeitszeiten.Items.Add(zeitItem);
            }
            HuDlvArbeitszeiten.Tag = this.GetCSV(this.HuDlvArbeitszeiten);
            // The totals are computed once both lists are filled.
            showSummenpreise();

            // Re-attached only now, so that user edits of the defect text mark the form as changed
            // from here on.
            txtMaengelBericht.TextChanged += new System.EventHandler(this.HasChanged);

            tsbtnKommentarHinzufuegen.Enabled = true;
            tsbtnNotizHinzufuegen.Enabled = true;

            // Photos stay allowed unless a status rule above denied them for this user.
            tsbtnAddFoto.Enabled = fotoErlaubt;

            // Comments and notes are loaded after everything else.
            this.loadKommentare();
            this.loadNotizen();
        }
    }
}
