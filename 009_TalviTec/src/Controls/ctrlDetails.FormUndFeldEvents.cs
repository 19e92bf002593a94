/*
 * Event handlers for a detail form that edits one report together with its consumed materials and
 * working times. Load sets up the shared data-access objects, the text-template combo box and
 * either an existing report or a blank new-report state. Field handlers end in HasChanged, which
 * recomputes the enabled state of the save, report and close buttons. Material-editor handlers end
 * in MaterialEditChanged, which gates the material save button and rebuilds the inventory
 * selection SQL. Saving writes the main booking first, then materials and times, reloads and
 * restarts the background worker; closing a report sets its closed status with history and then
 * reuses the save path.
 */
using System;
using System.Collections.Generic;
using ZenraVo.DAL;
using ZenraVo.ITF;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;
using GarbeRa.Component;
using ElnoNoIvContent.Contract;
using Infralution.Controls.VirtualTree;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using NorveLix;
using Global = ZenraVo.BLL.Global;
using System.IO.Ports;

namespace TalviTec.Controls
{
    public partial class ctrlDetails : DockContent, IContentNotifier
    {

        #region Events

        private void ctrlDetails_Load(object sender, EventArgs e)
        {
            this.tsbtnOpenInventar.Enabled = false;
            this.tsbtnKommentarHinzufuegen.Enabled = false;
            this.tsbtnAddFoto.Enabled = false;
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The TextChanged handler is detached for the whole load and re-attached at the end,
            // so filling the defect report text during setup does not count as a user change.
            this.txtMaengelBericht.TextChanged -= new EventHandler(HasChanged);

            // The global DAL, user rights and inventory DB are only filled when still null, so the
            // first form to load sets them from the host and later forms reuse them.
            if (GlobalData.DAL == null)
                GlobalData.DAL = Host.DAL;
            if (GlobalData.UserRights == null)
                GlobalData.UserRights = Host.UserRights;
            if (GlobalData.inventarDB == null)
                GlobalData.inventarDB = new InventarDB(GlobalData.DAL, GlobalData.UserRights);


            // Users without the showABNotizen function right lose the internal notes tab entirely,
            // not just its contents.
            if (!GlobalData.Host.UserRights.hasObjectRight("Function", "open", "showABNotizen"))
            {
                tabControl1.Controls.Remove(this.tpInterneNotizen);
            }

            // The selection handler is detached while the data source is bound and the selection
            // is reset to -1, so binding does not trigger the template handler; it is re-attached
            // after either branch.
            tscbTextvorlagen.SelectedIndexChanged -= new EventHandler(tscbTextvorlagen_SelectedIndexChanged);
            dtVorlagen = this.dal == null ? null : this.dal.getDataTable("SELECT * FROM MOD_AB_TEXTVORLAGEN", dapc);

            // No DAL gives a null template table, which disables the combo box instead of binding
            // it.
            if (dtVorlagen == null)
            {
                tscbTextvorlagen.Enabled = false;
            }
            else
            {
                tscbTextvorlagen.ComboBox.DataSource = dtVorlagen;

                tscbTextvorlagen.ComboBox.ValueMember = "ID";
                tscbTextvorlagen.ComboBox.DisplayMember = "VorlagenName";

                tscbTextvorlagen.ComboBox.BindingContext = this.BindingContext;
                tscbTextvorlagen.Enabled = true;
                tscbTextvorlagen.SelectedIndex = -1;
            }

            tscbTextvorlagen.SelectedIndexChanged += new EventHandler(tscbTextvorlagen_SelectedIndexChanged);


            // Without a DAL the method returns here, so the rest of the setup does not run and the
            // defect report TextChanged handler is not re-attached.
            if(dal == null)
            {
                return;
            }

            // Zero or above is treated as an existing report and loaded; a negative ID puts the
            // form into new-report mode.
            if (ArbeitsberichtID >= 0)
            {
                HFldInventarnummer4New.Visible = false;
                this.tsbtnOpenInventar.Enabled = true;
                this.loadData();
                this.loadLLBerichte();

                tscbTextvorlagen.Visible = true;
                tslblTextvorlage.Visible = true;
                tsbtnHistorie.Visible = true;


                // A fresh worker is created on each load and runs backgroundWorker1_DoWork off the
                // UI thread after the report data has been loaded.
                backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.WorkerSupportsCancellation = true;
                backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
                if (!this.backgroundWorker1.IsBusy)
                    this.backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                this.tsbtnAddFoto.Enabled = false;

                tscbTextvorlagen.Enabled = true;
                tsbtnHistorie.Visible = false;

                // A new report defaults both the reported date and the due date to today's date as
                // short date text.
                HFldGemeldetAm.bindControl(DateTime.Now.ToShortDateString());
                HFldDurchzufuehrenAm.bindControl(DateTime.Now.ToShortDateString());

                // A preset inventory ID above zero means the new report already belongs to an
                // inventory item, so its display text is looked up and the Enter handling runs as
                // if the user had typed it.
                if (Convert.ToInt32(HFldInventarnummer4New.WertID) > 0)
                {
                    string auswahlsql = HFldInventarnummer4New.AuswahlBoxSQL;

                    // The ID filter is spliced in before "order by" so it stays inside the WHERE
                    // part; e.g. "... WHERE X order by Nr" becomes "... WHERE X AND ID = @ID order
                    // by Nr". The selection SQL must already contain a WHERE clause for the added
                    // AND to be valid.
                    if (auswahlsql.Contains("order by"))
                    {
                        int pos = auswahlsql.IndexOf("order by");
                        auswahlsql = auswahlsql.Substring(0, pos) + " AND ID = @ID " + auswahlsql.Substring(pos);
                    }
                    else
                    {
                        auswahlsql += " AND ID = @ID";
                    }

                    dapc.Add("@ID", HFldInventarnummer4New.WertID, SqlDbType.Int);
                    System.Data.DataTable dt = this.dal.getDataTable(auswahlsql, dapc);

                    if (dt.Rows.Count > 0)
                    {
                        // Column 1 of the first matching row becomes the displayed value of the
                        // inventory field.
                        this.HFldInventarnummer4New.Wert = dt.Rows[0][1];
                    }

                    // The tab text and caption templates are kept in Tag before any replacement,
                    // so the placeholders remain available for the simulated Enter key press
                    // below.
                    Tag = TabText;
                    lblCaption.Tag = lblCaption.Text;
                    // A carriage-return key press is built by hand so the same handler that runs
                    // when the user presses Enter in the inventory field also fills in the preset
                    // inventory.
                    KeyPressEventArgs e1 = new KeyPressEventArgs('\r');
                    HFldInventarnummer4New_Enterpressed(sender, e1);

                    this.tsbtnOpenInventar.Enabled = true;
                    HFldInventarnummer4New.Visible = false;
                }
                else
                {
                    // Without a preset inventory the placeholders get neutral texts, e.g. a tab
                    // text "<inv_n> <inv_b> <ab_id>" becomes "bitte wählen neuer Arbeitsbericht
                    // <NEU>"; the caption uses "neuem Inventar" for <inv_b> instead.
                    string platzhalter1 = "bitte wählen";
                    string platzhalter2 = "neuem Inventar";
                    string platzhalter3 = "neuer Arbeitsbericht";
                    string platzhalter4 = "<NEU>";

                    // The unreplaced caption and tab text are saved in Tag so they can be filled
                    // in again once an inventory is chosen.
                    lblCaption.Tag = lblCaption.Text;
                    lblCaption.Text = lblCaption.Text.Replace("<inv_n>", platzhalter1)
                                                        .Replace("<inv_b>", platzhalter2)
                                                        .Replace("<ab_id>", platzhalter4);

                    Tag = TabText;
                    TabText = TabText.Replace("<inv_n>", platzhalter1)
                                        .Replace("<inv_b>", platzhalter3)
                                        .Replace("<ab_id>", platzhalter4);

                    // Every data field is hidden and the tabs and note/inventory buttons are
                    // disabled, so only the inventory picker can be used until an inventory is
                    // chosen.
                    foreach (Control ctr in flpDaten.Controls)
                    {
                        ctr.Visible = false;
                    }
                    HFldInventarnummer4New.Visible = true;
                    tabControl1.Enabled = false;
                    tsbtnOpenInventar.Enabled = false;
                    tsbtnNotizHinzufuegen.Enabled = false;
                }
            }
            showMaterialEdit(true);
            // A defect report text passed in before load is copied while TextChanged is still
            // detached, so it does not enable the save button on its own.
            if (this.Maengelbericht.Length > 0)
            {
                txtMaengelBericht.Text = Maengelbericht;
            }
            host.Feldformat.Format(this);
            this.txtMaengelBericht.TextChanged += new EventHandler(HasChanged);

            // Both edit group boxes start hidden whatever the earlier showMaterialEdit call did;
            // they reappear through the list selection handlers.
            gbZeitEdit.Visible = false;
            gbMaterialEdit.Visible = false;
            HFldMaterialInventarnummer.Focus();
        }

        private void Details_CloseForm(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblCaption_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A WertID that does not parse leaves 0, and then nothing happens on the click.
            int inventarID = 0;

            Int32.TryParse(HFldInventarnummer4New.WertID.ToString(), out inventarID);
            if (inventarID > 0)
            {
                Inventar i = GlobalData.inventarDB.getInventar(inventarID);
                bool zugriff = true;
                // Only the inventory right decides access when the item has no locations, because
                // the loop below never runs and zugriff keeps its value.
                zugriff = GlobalData.UserRights.hasInventarRight(i);

                if (zugriff)
                {
                    List<InventarStandort> lst = GlobalData.inventarDB.getStandorteByInventar(i.ID);

                    // zugriff is reset to false for each location, so access is granted by the
                    // first location that either is a container the user may open or reports
                    // IsParentContainer; the && binds tighter than the ||, so IsParentContainer
                    // alone is enough.
                    foreach (InventarStandort ist in lst)
                    {
                        zugriff = false;
                        if ((GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", ist.StandortID.ToString())
                            && GlobalData.Standorte[ist.StandortID].IstContainer)
                            || GlobalData.Standorte[ist.StandortID].IsParentContainer())
                        {
                            zugriff = true;
                            break;
                        }
                    }
                }

                if (zugriff)
                    host.newInventarDetails(inventarID);
                else
                    MessageBox.Show("Sie haben leider keine Berechtigung dieses Inventar zu öffnen!");
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs re-runs both list selection handlers, so the material and time
            // editors match the selection of the list now on screen.
            HuDlvVerbrauchsmaterial_SelectedIndexChanged(HuDlvVerbrauchsmaterial, null);
            HuDlvArbeitszeiten_SelectedIndexChanged(HuDlvArbeitszeiten, null);
        }

        private void tsbtnSave_Click(object sender, EventArgs e)
        {


            // In fault mode, changing the scheduled-by, due date, urgency or status of an existing
            // report requires a comment; cancelling the comment dialog cancels the whole save.
            if (Global.IsStoerungAktiv)
            {
                if (isZwangskommentarFelder && ArbeitsberichtID > 0 &&
                    (HFldDurchzufuehrenVon.WurdeGeaendert || HFldDurchzufuehrenAm.WurdeGeaendert ||
                     HFldDringlichkeit.WurdeGeaendert || HFldBerichtsstatus.WurdeGeaendert))
                {
                    //Kommentar anzeigen
                    KommentarEingeben frmKommentar = new KommentarEingeben(ArbeitsberichtID, true, "");
                    if (frmKommentar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        loadKommentare();
                    }
                    else
                    {
                        //Speichern abbrechen
                        return;
                    }
                }

            }

            // Materials and working times are only saved after the main booking has saved
            // successfully; a failed main save leaves everything else untouched.
            if (saveHauptbuchungen())
            {
                // The photo panel is emptied before loadData reloads the report.
                flpnlFotos.Controls.Clear();
                saveVerbrauchsmaterial();
                saveArbeitszeiten();
                loadData();
                showMaterialEdit(false);
                // Calling HasChanged after the reload recomputes all button states from the
                // freshly loaded fields.
                HasChanged(null, null);

                // Subscribers to AktualisiereEvent are notified only after the save and reload
                // have finished.
                if (AktualisiereEvent != null)
                {
                    AktualisiereEvent(this, new EventArgs());
                }


                tsbtn_Bericht.Enabled = true;
                // The change notification is sent with the booking type ID and "U".
                this.BusinessObjectChangedAusloesen(HFldBuchungsart.WertID, "U");

                tscbTextvorlagen.Visible = true;
                tslblTextvorlage.Visible = true;
                tsbtnHistorie.Visible = true;

                // The background worker is recreated and restarted after each successful save, as
                // on load.
                backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.WorkerSupportsCancellation = true;
                backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
                if (!this.backgroundWorker1.IsBusy)
                    this.backgroundWorker1.RunWorkerAsync();
            }
        }

        private void tsbtnAbschluss_Click(object sender, EventArgs e)
        {
            // In dieser Funktion wird der Status auf Abgeschlossen gesetzt und dieser in HISTORIE festgehalten

            if (System.Windows.Forms.MessageBox.Show("Wirklich abschließen?",
                                          "Frage",
                                          System.Windows.Forms.MessageBoxButtons.YesNo,
                                          System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The closing user and time are shown on the labels before the status change is
                // written.
                lblAbgeschlossenVon.Text = GlobalData.CurrentUser.Nachname + ", " + GlobalData.CurrentUser.Vorname;
                lblAbgeschlossenVon.Tag = GlobalData.CurrentUserID;
                lblAbgeschlossenDatum.Text = System.DateTime.Now.ToString();

                // One timestamp is taken so every history entry written in the loop carries the
                // same time.
                DateTime jetzt = System.DateTime.Now;

                // Each system status named "Abgeschlossen" is bound to the status field and
                // written with history; if there are several, the field keeps the last one bound.
                System.Collections.Generic.Dictionary<int, string> dtStatus = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Abgeschlossen");

                foreach (var kvp in dtStatus)
                {
                    this.HFldBerichtsstatus.bindControl(kvp.Key, kvp.Value);

                    this.ChangeSystemStatusMitHistorie(kvp.Key, false, jetzt, null);
                }
                // The form is switched to read-only before saving, so the material selection
                // handler no longer opens the editor.
                bReadOnly = true;
                gbBearbeiter.Visible = false;
                setReadOnly(this);
                // Saving goes through tsbtnSave_Click, so the fault-mode comment check, the save
                // order and the notifications all apply; in fault mode the status change above
                // triggers the comment dialog.
                this.tsbtnSave_Click(sender, e);

                // The change notification is raised again here, after the one already sent by the
                // save.
                this.BusinessObjectChangedAusloesen(HFldBuchungsart.WertID, "U");
            }
        }

        private void tsbtnHistorie_Click(object sender, EventArgs e)
        {
            Form frmHist = new frmHistorie(this.ArbeitsberichtID);
            frmHist.ShowDialog();
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HFldBuchungsart_HasChanged(object sender, EventArgs e)
        {
            // Without a booking type there is nothing to look up, and HasChanged is not called.
            if (HFldBuchungsart.WertID == null) return;

            bool external = false;
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            dapc.Add("@ID", HFldBuchungsart.WertID, SqlDbType.Int);
            string sql = "SELECT IsFremdinstandsetzung FROM MOD_BUCHUNGSARTEN WHERE ID=@ID";

            // The flag comes back as text and only "TRUE" in any letter case counts as external
            // repair; e.g. "True" gives true, while "1" or "False" gives false.
            string result = dal.getScalar(sql, dapc);
            if (result != null)
            {
                external = result.ToUpper().Equals("TRUE");
            }
            else
            {
                // With no result from the query, the form counts as external when a company
                // contact is already set.
                if (HKFirma.Kontakt != null)
                    external = true;
            }
            // External repair hides who and when performed it, shows the company field instead,
            // and makes the executed-by time field optional.
            HFldDurchgefuehrtVon.Visible = !external;
            HFldDurchgefuehrtAm.Visible = !external;
            HKFirma.Visible = external;
            HFldZeitAusgefuehrtVon.Pflichtfeld = !external;

            HasChanged(sender, e);
        }

        private decimal getStundensatzByPersonal(int pPersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            dapc.Add("@CodeFlag", "elnono2_P_Stundensatz", SqlDbType.VarChar);
            dapc.Add("@PersonalID", pPersonalID, SqlDbType.Int);

            // The hourly rate is the personal data value whose field definition has the code flag
            // in @CodeFlag.
            string result = dal.getScalar("SELECT pTBL_PERSONAL_DATEN.WERT FROM pTBL_PERSONAL_DATEN INNER JOIN TBL_PERSONAL ON pTBL_PERSONAL_DATEN.PERSONALID = TBL_PERSONAL.ID INNER JOIN TBL_FELDDEFINITIONEN ON pTBL_PERSONAL_DATEN.FELDDEFINITIONENID = TBL_FELDDEFINITIONEN.ID WHERE TBL_FELDDEFINITIONEN.Codeflag = @CodeFlag AND pTBL_PERSONAL_DATEN.PERSONALID = @PersonalID", dapc);

            // A missing or empty value gives zero; any other value is parsed with the current
            // culture, e.g. "45,50" under a German culture gives 45.50, and non-numeric text
            // throws.
            if (result != null)
            {
                if (result.Length > 0)
                {
                    return Decimal.Parse(result);
                }
                else
                {
                    return Decimal.Zero;
                }
            }
            else
                return Decimal.Zero;
        }

        private void HFldDurchgefuehrtVon_HasChanged(object sender, EventArgs e)
        {
            // The old rate is kept to detect whether choosing another person actually changes the
            // rate.
            decimal oldstundensatz = dStundensatz;

            // A DBNull person ID leaves the rate as it was.
            if (HFldDurchgefuehrtVon.WertID != DBNull.Value)
                dStundensatz = getStundensatzByPersonal(Convert.ToInt32(HFldDurchgefuehrtVon.WertID));

            // Prices are only recalculated for a real user change (non-null sender), a new
            // positive rate and a non-empty time list; a rate that drops to zero leaves existing
            // prices unchanged.
            if (oldstundensatz != dStundensatz &&
                dStundensatz > Decimal.Zero &&
                HuDlvArbeitszeiten.Items.Count > 0 &&
                sender != null)
            {
                for (int i = 0; i < HuDlvArbeitszeiten.Items.Count; i++)
                {
                    // The Zeit column holds minutes; e.g. 90 minutes at a rate of 40 gives 1.5
                    // hours and a price of 60.00, written with two decimals in the current
                    // culture's format.
                    decimal dStunden = Convert.ToDecimal(HuDlvArbeitszeiten.Items[i].SubItems["Zeit"].Text) / 60;

                    HuDlvArbeitszeiten.Items[i].SubItems["Preis"].Text = (dStundensatz * dStunden).ToString("F2");
                }

                this.showSummenpreise();
                // The third tab is selected so the user sees the recalculated prices that the
                // message box refers to.
                tabControl1.SelectedIndex = 2;

                MessageBox.Show("Der Stundensatz wurde geändert. Die Zahlen wurden angepasst.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            HasChanged(sender, e);
        }

        private void HasChanged(object sender, EventArgs e)
        {
            #region Änderungen auf Stop auf zurück setzen

            // In fault mode the status, scheduled-by, due-date and urgency fields cannot be
            // cleared: a changed field whose value is now null gets its previous value back.
            if (Global.IsStoerungAktiv)
            {
                if (sender is HuDatenfeldDyn)
                {
                    HuDatenfeldDyn myctrl = (HuDatenfeldDyn)sender;

                    if (myctrl.Name == "HFldBerichtsstatus" || myctrl.Name == "HFldDurchzufuehrenVon" || myctrl.Name == "HFldDurchzufuehrenAm" || myctrl.Name == "HFldDringlichkeit")
                    {
                        if (myctrl.WurdeGeaendert && myctrl.Wert == null)
                        {
                            // Date fields are restored through Wert alone, the other fields
                            // through bindControl with both the old ID and the old text.
                            if (myctrl.DatenTyp == "DATETIME")
                            {
                                myctrl.Wert = myctrl.WertAlt;
                            }
                            else
                            {
                                myctrl.bindControl(myctrl.WertIDAlt, myctrl.WertAlt);
                            }
                        }
                    }
                }
            }

            #endregion

            #region Abschlussknopf schalten und Abrechnung Zeigen

            // The travel and comment fields are editable only while the cost section is visible
            // and the billable flag is true.
            if (gbKostenpflicht.Visible && HFldAbrechenbar.Wert != null && Convert.ToBoolean(HFldAbrechenbar.Wert))
            {
                HFldAnfahrt.Enabled = true;
                HFldKommentar.Enabled = true;
            }
            else
            {
                HFldAnfahrt.Enabled = false;
                HFldKommentar.Enabled = false;
            }

            // Button gating below applies only to saved reports with an ID above zero.
            if (this.ArbeitsberichtID > 0)
            {
                this.tsbtnAbschluss.Enabled = ControlKorrekt(this);
                // The CloseArbeitsbericht function right sets the final enabled state of the close
                // button; the fault-mode check below can still disable it.
                if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "CloseArbeitsbericht" ))
                {
                    this.tsbtnAbschluss.Enabled = true;
                }
                else
                    this.tsbtnAbschluss.Enabled = false;


                // In fault mode, once a status is set, the close button stays enabled only for the
                // user whose ID equals bearbeiterID, whether or not the status is one of the
                // "Angenommen" system statuses.
                if (Global.IsStoerungAktiv)
                {
                    Dictionary<int, string> dtBearbeitungsfreigabestatus = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Angenommen");
                    if (this.HFldBerichtsstatus.WertID != null && !dtBearbeitungsfreigabestatus.ContainsKey((int)this.HFldBerichtsstatus.WertID) && !(host.BenutzerID == bearbeiterID))
                    {
                        this.tsbtnAbschluss.Enabled = false;
                    }
                    else if (this.HFldBerichtsstatus.WertID != null && dtBearbeitungsfreigabestatus.ContainsKey((int)this.HFldBerichtsstatus.WertID) && !(host.BenutzerID == bearbeiterID))
                    {
                        this.tsbtnAbschluss.Enabled = false;
                    }
                }


                // The confirm and refuse cost buttons need the KostenpflichtBestaetigen right, an
                // unconfirmed report and a billable flag; Convert.ToBoolean turns a null value
                // into false.
                if (isKostenpflichtBestaetigen)
                {
                    if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "KostenpflichtBestaetigen")
                        && !isKostenpflichtBestaetigt
                        && Convert.ToBoolean(HFldAbrechenbar.Wert))
                    {
                        tsbtnKostenpflicht.Enabled = true;
                        tsbtnKostenpflichtVerweigern.Enabled = true;
                    }
                    else
                    {
                        tsbtnKostenpflicht.Enabled = false;
                        tsbtnKostenpflichtVerweigern.Enabled = false;
                    }
                }

            }
            #endregion


            //evtl. Status von NULL-Felder
            if (HFldBuchungsart.WertID != null)
            {
                // The reported date, reported-by and urgency fields must be valid; save then needs
                // an actual change, while the report button only needs all fields to be correct.
                if (HFldGemeldetAm.IstKorrekt && HFldGemeldetVon.IstKorrekt && HFldDringlichkeit.IstKorrekt)
                {
                    tsbSave.Enabled = ControlChanged(this);
                    tsbtn_Bericht.Enabled = ControlKorrekt(this);
                }
                else
                {
                    tsbSave.Enabled = false;
                    tsbtn_Bericht.Enabled = false;
                }
            }
            else
            {
                tsbSave.Enabled = false;
                tsbtn_Bericht.Enabled = false;
                tsbtnAbschluss.Enabled = false;
            }
        }

        private void HuDlvVerbrauchsmaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected row opens in the editor only when the form is not read-only; losing the
            // selection hides the editor.
            if (HuDlvVerbrauchsmaterial.SelectedItems.Count > 0)
            {
                if (!bReadOnly)
                    loadMaterialRow4Edit(HuDlvVerbrauchsmaterial.SelectedItems[0].Index);
            }
            else
            {
                showMaterialEdit(false);
            }
        }

        private void chkMaterialLagermaterial_CheckedChanged(object sender, EventArgs e)
        {
            // Stock material is chosen by inventory number and location, free material by article
            // and unit, so each mode shows only its own fields.
            bool Lagermaterial = chkMaterialLagermaterial.Checked;

            // GroupBox (HFldMaterialInventar) Sichtbarkeit anpassen
            HFldMaterialInventarnummer.Visible = Lagermaterial;
            HFldMaterialStandort.Visible = Lagermaterial;
            HFldMaterialArtikel.Visible = !Lagermaterial;
            HFldMaterialMengeneinheit.Visible = !Lagermaterial;

            // For stock material the quantity is limited by the maximum that
            // HFldMaterialStandort_HasChanged sets from the location's stock.
            HZFMaterialMenge.Begrenzung = Lagermaterial;

            if (Lagermaterial)
            {
                gbMaterialEdit.Height = 240;
            }
            else
            {
                gbMaterialEdit.Height = 240;
            }

            // Preisfeld
            if (!Lagermaterial)
            {
                HFldMaterialPreis.Berechtigt = true;
            }
            else
            {
                if (HFldMaterialInventarnummer.WertID != null)
                {
                    // Preis-Recht (Nur Material ohne Festpreis zeigen)
                    DataAccessParameterCollection dapcPreis = new DataAccessParameterCollection();
                    dapcPreis.Add("@InventarID", HFldMaterialInventarnummer.WertID, SqlDbType.Int);
                    System.Data.DataTable dt = dal.getDataTable("SELECT TBL_INVENTAR_DATEN.Wert FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID LEFT OUTER JOIN TBL_INVENTAR ON TBL_INVENTAR_DATEN.InventarID = TBL_INVENTAR.ID WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'ElnoNo2_Preis' AND TBL_INVENTAR_DATEN.InventarID = @InventarID",
                    dapcPreis);
                    if (dt.Rows.Count > 0)
                        HFldMaterialPreis.Berechtigt = false;
                }
                else
                {
                    HFldMaterialPreis.Berechtigt = true;
                }
            }

            MaterialEditChanged(sender, e);
        }

        private void HFldMaterialInventarnummer_HasChanged(object sender, EventArgs e)
        {
            bool isDecimal = false; ;
            DataTable dt;
            // The selected value has the form "number: name;locationID;location name" built by the
            // Inventar column in MaterialEditChanged, e.g. "4711: Pump;12;Hall A" gives the value
            // "4711: Pump", location ID "12" and location name "Hall A".
            if (HFldMaterialInventarnummer.Wert != null)
            {
                // A value without ';' is left alone, so a value already cut down to its first part
                // is not split again.
                if (HFldMaterialInventarnummer.Wert.ToString().Contains(";"))
                {
                    string[] inventarStandortPairs = Convert.ToString(HFldMaterialInventarnummer.Wert).Split(';');

                    HFldMaterialInventarnummer.Wert = inventarStandortPairs[0];
                    HFldMaterialStandort.WertID = inventarStandortPairs[1];
                    HFldMaterialStandort.Wert = inventarStandortPairs[2];
                    // The location selection SQL is rebuilt from the template in Tag with
                    // @InventarID replaced by the chosen inventory ID as text.
                    HFldMaterialStandort.AuswahlBoxSQL = ((String)HFldMaterialStandort.Tag).Replace("@InventarID", Convert.ToString(HFldMaterialInventarnummer.WertID));

                    DataAccessParameterCollection dapcPreis = new DataAccessParameterCollection();
                    dapcPreis.Add("@InventarID", HFldMaterialInventarnummer.WertID, SqlDbType.Int);
                    dt = dal.getDataTable("SELECT TBL_INVENTAR_DATEN.Wert FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID LEFT OUTER JOIN TBL_INVENTAR ON TBL_INVENTAR_DATEN.InventarID = TBL_INVENTAR.ID WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'ElnoNo2_Preis' AND TBL_INVENTAR_DATEN.InventarID = @InventarID",
                    dapcPreis);

                    int invId = Convert.ToInt32(HFldMaterialInventarnummer.WertID);
                    InventarDB inventarDB = new InventarDB(GlobalData.DAL, GlobalData.UserRights);
                    Inventar inventar = inventarDB.getInventar(invId);

                    DataTable dtMengeneinheiten = Global.dtMengeneinheiten;
                    // The inventory's unit is looked up in the cached unit table to decide whether
                    // the quantity field takes decimals; an unknown unit leaves whole numbers.
                    DataRow[] dr = dtMengeneinheiten.Select("ID = " + inventar.MengeneinheitID);

                    if (dr.Length > 0)
                    {
                        isDecimal = Convert.ToBoolean(dr[0]["IsDecimal"]);
                    }

                    HZFMaterialMenge.IsDecimal = isDecimal;

                    // A price stored for the inventory item is copied into the price field.
                    if (dt.Rows.Count > 0)
                    {
                        HFldMaterialPreis.bindControl(dt.Rows[0][0]);
                        HFldMaterialPreis.Berechtigt = true;
                    }
                    else
                    {
                        HFldMaterialPreis.Berechtigt = true;
                    }

                    // Auf HFldMaterialStandort_HasChanged umleiten
                    this.HFldMaterialStandort_HasChanged(sender, e);
                }
            }
            else
            {
                // Clearing the inventory also clears the location and points its selection SQL at
                // inventory -1.
                HFldMaterialInventarnummer.Wert = "";
                HFldMaterialStandort.WertID = "-1";
                HFldMaterialStandort.Wert = "";
                HFldMaterialStandort.AuswahlBoxSQL = ((String)HFldMaterialStandort.Tag).Replace("@InventarID", "-1");
                dt = new DataTable("Dummy");
                if (dt.Rows.Count > 0)
                {
                    HFldMaterialPreis.bindControl(dt.Rows[0][0]);
                    HFldMaterialPreis.Berechtigt = true;
                }
                else
                {
                    HFldMaterialPreis.Berechtigt = true;
                }
                this.HFldMaterialStandort_HasChanged(sender, e);
            }
        }

        private void HFldMaterialStandort_HasChanged(object sender, EventArgs e)
        {
            // Mehgenbegrenzung bei Lagerartikeln (Maximale Menge ist im StandOrt vorhanden)
            HZFMaterialMenge.Maximum = getMaximumLagerartikel(HFldMaterialInventarnummer.WertID, HFldMaterialStandort.WertID);
            // With stock above zero the quantity resets to 1, as 1.00 for decimal units; with no
            // stock the current quantity is kept.
            if (HZFMaterialMenge.Maximum > 0)
                if (HZFMaterialMenge.IsDecimal)
                    HZFMaterialMenge.bindControl(1.00m);
                else
                    HZFMaterialMenge.bindControl(1);

            MaterialEditChanged(sender, e);
        }

        private void HFldMaterialMengeneinheit_HasChanged(object sender, EventArgs e)
        {
            bool isDecimal = false;

            DataTable dtMengeneinheiten = Global.dtMengeneinheiten;
            // No unit or a unit missing from the cached table means whole-number quantities.
            if (HFldMaterialMengeneinheit.WertID != null)
            {
                DataRow[] dr = dtMengeneinheiten.Select("ID = " + HFldMaterialMengeneinheit.WertID);

                if (dr.Length > 0)
                {
                    isDecimal = Convert.ToBoolean(dr[0]["IsDecimal"]);
                }
            }


            HZFMaterialMenge.IsDecimal = isDecimal;

            MaterialEditChanged(sender, e);
        }

        private void MaterialEditChanged(object sender, EventArgs e)
        {
            gbMaterialEdit.Refresh();

            // The material save button needs a changed and valid editor plus the key field of the
            // current mode: an inventory for stock material, an article for free material;
            // Convert.ToString turns null into "", which fails the length check.
            btnMaterialSave.Enabled = ControlChanged(gbMaterialEdit) && ControlKorrekt(gbMaterialEdit);
            btnMaterialSave.Enabled &= (chkMaterialLagermaterial.Checked && Convert.ToString(HFldMaterialInventarnummer.Wert).Length > 0) ||
                                       (!chkMaterialLagermaterial.Checked && Convert.ToString(HFldMaterialArtikel.Wert).Length > 0);

            if (chkMaterialLagermaterial.Checked)
            {
                string sqlexclude = "";
                // exclude must be a comma-separated list of quoted SQL strings such as
                // '12:3','12:4', because it is compared with the "InventarID:StandortID" text
                // built in the query, so inventory/location pairs listed there cannot be picked
                // again.
                if (exclude.Length > 0)
                {
                    sqlexclude = " AND (LTRIM(STR(InventarID)) + ':' + LTRIM(STR(StandortID))) NOT IN (" + exclude + ")";
                }

                // Stock mode lists only inventory/location pairs whose product group has the LAGER
                // attribute; the Inventar column packs number, name, location ID and location name
                // separated by ';' for the inventory handler to split.
                HFldMaterialInventarnummer.AuswahlBoxSQL = "SELECT TOP 100 PERCENT " +
                        "TBL_INVENTAR.ID, " +
                        "dbo.TBL_INVENTAR.Inventarnummer, " +
                        "dbo.TBL_INVENTAR.Bezeichnung, " +
                        " dbo.TBL_INVENTAR.Inventarnummer + ': ' + dbo.TBL_INVENTAR.Bezeichnung + ';' + LTRIM(STR(dbo.TBL_INVENTAR_STANDORTE.StandortID)) " +
                        "  + ';' + dbo.fnGetStandortName('', dbo.TBL_INVENTAR_STANDORTE.StandortID) AS Inventar, " +
                        "dbo.TBL_INVENTAR_STANDORTE.StandortID, " +
                        "  dbo.fnGetStandortName('', dbo.TBL_INVENTAR_STANDORTE.StandortID) AS Standort, " +
                        "dbo.TBL_INVENTAR_STANDORTE.Menge " +
                        "FROM         " +
                        "dbo.TBL_INVENTAR INNER JOIN " +
                        "                     dbo.TBL_INVENTAR_STANDORTE ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_STANDORTE.InventarID INNER JOIN " +
                        "                    dbo.TBL_STANDORTE ON dbo.TBL_INVENTAR_STANDORTE.StandortID = dbo.TBL_STANDORTE.ID INNER JOIN " +
                        "                   dbo.TBL_WARENGRUPPEN_ATTRIBUTE ON " +
                        "                  dbo.TBL_INVENTAR.WarengruppenID = dbo.TBL_WARENGRUPPEN_ATTRIBUTE.WarengruppenID INNER JOIN " +
                        "                 dbo.TBL_WARENGRUPPEN ON dbo.TBL_INVENTAR.WarengruppenID = dbo.TBL_WARENGRUPPEN.ID AND " +
                        "                dbo.TBL_WARENGRUPPEN_ATTRIBUTE.WarengruppenID = dbo.TBL_WARENGRUPPEN.ID INNER JOIN " +
                        "               dbo.TBL_ATTRIBUTE ON dbo.TBL_WARENGRUPPEN_ATTRIBUTE.AttributID = dbo.TBL_ATTRIBUTE.ID " +
                        "WHERE     (dbo.TBL_ATTRIBUTE.Code = 'LAGER')" +
                sqlexclude +
                        "ORDER BY dbo.TBL_INVENTAR.Inventarnummer, dbo.TBL_INVENTAR.Bezeichnung, dbo.TBL_STANDORTE.ID";
            }
            else
            {
                // Outside stock mode every inventory/location pair is listed, with the same column
                // layout as the stock query.
                HFldMaterialInventarnummer.AuswahlBoxSQL = "SELECT TBL_INVENTAR.ID, Inventarnummer, Bezeichnung, (Inventarnummer + ': ' + Bezeichnung + ';' + LTRIM(STR(StandortID)) + ';' + dbo.fnGetStandortName('',StandortID)) Inventar, StandortID, dbo.fnGetStandortName('',StandortID) AS Standort, Menge FROM TBL_INVENTAR INNER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR.ID = InventarID INNER JOIN TBL_STANDORTE ON StandortID = TBL_STANDORTE.ID ORDER BY Inventarnummer, Bezeichnung, TBL_STANDORTE.ID";
            }
        }

        private void btnMaterialNew_Click(object sender, EventArgs e)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // Default texts for the new row; the loops below index it by column, so the list must
            // have at most six columns.
            string[] rowData = new String[6] { "", "", "", "1", "1,00", "" };
            newMaterialItem = new ElnoNoListViewItem(rowData[0]);
            for (int i = 1; i < HuDlvVerbrauchsmaterial.Columns.Count; i++)
            {
                newMaterialItem.SubItems.Add(rowData[i]);
            }

            // Subitems are named after the column headers so they can be read by name, as the Zeit
            // and Preis columns are elsewhere.
            for (int i = 0; i < HuDlvVerbrauchsmaterial.Columns.Count; i++)
            {
                newMaterialItem.SubItems[i].Name = HuDlvVerbrauchsmaterial.Columns[i].Text;
            }

            // Querying with report ID -1 returns the material table's columns, giving a schema for
            // an empty new row kept in Tag.
            dapc.Add("@ArbeitsberichtID", -1, SqlDbType.Int);
            DataTable dtMaterial = dal.getDataTable(sqlMaterial, dapc);

            newMaterialItem.Tag = dtMaterial.NewRow();

            // Each named subitem and its default text are passed to setLVIRow together with the
            // new item.
            for (int i = 1; i < HuDlvVerbrauchsmaterial.Columns.Count; i++)
            {
                setLVIRow(newMaterialItem,
                                                newMaterialItem.SubItems[i].Name,
                                                newMaterialItem.SubItems[i].Text);
            }

            // The new item goes into the editor in stock mode; it is not added to the material
            // list here, and delete is disabled for it.
            loadMaterialRow4Edit(newMaterialItem);
            chkMaterialLagermaterial.Checked = true;
            btnMaterialDelete.Enabled = false;
        }

        #endregion
    }
}
