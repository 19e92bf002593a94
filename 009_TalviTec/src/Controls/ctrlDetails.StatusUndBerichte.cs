/*
 * Runs the acceptance workflow of a work report in the details view and adds photo opening and
 * report menu helpers. Rejecting first offers to save or reload pending edits, then asks for a
 * rejection comment and locks the editing controls. It hands the report to a dispatcher group and
 * writes the "Nicht angenommen" status through ChangeSystemStatusMitHistorie, then closes the
 * view. Accepting writes the "Angenommen" status the same way without a dispatcher and records a
 * first acceptance only once, tracked in erstannahmeUserID. The report menu lists the report
 * datasets the user has rights to and opens a preview for the current ArbeitsberichtID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.SETTINGS;
using GarbeRa;
using WeifenLuo.WinFormsUI.Docking;
using TalviTec.Contract;

namespace TalviTec.Controls
{
    public partial class ctrlDetails : DockContent, IContentNotifier
    {
        private void tsbtnAblehnen_Click(object sender, EventArgs e)
        {
            // The save prompt appears only when controls changed and saving is enabled. Yes saves.
            // No and Cancel both reload the data and drop the edits, so Cancel does not stop the
            // rejection.
            if (ControlChanged(this) && tsbSave.Enabled)
            {
                DialogResult result = MessageBox.Show("Änderungen nicht gespeichert. Jetzt speichern?", "Änderungen speichern",
                                                      MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    tsbtnSave_Click(this, new EventArgs());
                }
                else
                {
                    loadData();
                }
            }

            // The rest of the rejection runs only if the comment dialog returns OK. Otherwise the
            // report keeps its status, and only the save or reload above has happened.
            KommentarEingeben ke = new KommentarEingeben(ArbeitsberichtID, true, "GRUND FÜR ABLEHNUNG: ");
            DialogResult kommentarResult = ke.ShowDialog();
            if (kommentarResult == DialogResult.OK)
            {
                // Reloads the comments so the rejection comment just entered appears. The same
                // timestamp is used for every status history entry written below.
                loadKommentare();
                DateTime datum = DateTime.Now;
                // A rejected report has no current acceptor, so both acceptance labels are reset
                // and the accept, reject and edit controls are turned off.
                lblAngenommenVonValue.Text = "--";
                lblAngenommenAmValue.Text = "--";
                tsbtnAnnehmen.Visible = false;
                tsbtnAblehnen.Visible = false;
                tsbtnArbeitszeitHinzufuegen.Enabled = false;
                tsbtnMaterialHinzufuegen.Enabled = false;
                HFldBerichtsstatus.Enabled = false;
                HFldDurchzufuehrenVon.Enabled = false;
                gbAnlage.Enabled = false;
                gbStoerungsfelder.Enabled = false;
                gbKostenpflicht.Enabled = false;
                txtMaengelBericht.Enabled = false;
                tscbTextvorlagen.Enabled = false;

                //Dismiss
                WarengruppeDB wgDB = new WarengruppeDB(GlobalData.DAL);
                // Each dispatcher group entry is bound in turn, so with several entries the last
                // one enumerated stays bound and its ID is used. For example, with entries 3 and 7
                // enumerated in that order, group 7 is bound and personalgruppenID becomes 7.
                Dictionary<int, string> dictPersonalgruppen = wgDB.getDispatcherPersonalGruppe(inv.Warengruppe.ID);

                int personalgruppenID = -1;
                if (dictPersonalgruppen != null && dictPersonalgruppen.Count > 0)
                {
                    foreach (KeyValuePair<int, string> personalgruppe in dictPersonalgruppen)
                    {
                        HFldDurchzufuehrenVon.bindControl(personalgruppe.Key, personalgruppe.Value);
                        personalgruppenID = personalgruppe.Key;
                    }
                    // The Tag marks the bound value as a personnel group.
                    HFldDurchzufuehrenVon.Tag = "GRUPPE";
                }
                else
                {
                    // Falls back to the global dispatcher when the item group has none. If that is
                    // null too, personalgruppenID stays -1 and is stored as NULL in the history
                    // call.
                    PersonalGruppeDB pgDB = new PersonalGruppeDB(GlobalData.DAL);
                    Personalgruppe globalDispatcher = pgDB.GetGlobalDispatcher();
                    if (globalDispatcher != null)
                    {
                        HFldDurchzufuehrenVon.bindControl(globalDispatcher.ID, globalDispatcher.Bezeichnung);
                        personalgruppenID = globalDispatcher.ID;
                        HFldDurchzufuehrenVon.Tag = "GRUPPE";
                    }
                }

                // Every status entry returned for the name is bound and written with the same
                // timestamp and dispatcher.
                Dictionary<int, string> nichtAngenommenStatus = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Nicht angenommen");
                foreach (KeyValuePair<int, string> status in nichtAngenommenStatus)
                {
                    HFldBerichtsstatus.bindControl(status.Key, status.Value);

                    ChangeSystemStatusMitHistorie(status.Key, false, datum, personalgruppenID);
                }

                tsbtnAbschluss.Enabled = false;
                gbBearbeiter.Visible = false;
                // Other views are told about the change before this view closes.
                BusinessObjectChangedAusloesen(HFldBuchungsart.WertID, "U");
                Close();
            }
        }

        /// <summary>
        /// Writes a status change and its history entry in one stored procedure call. The call
        /// passes the report ID, the current user, the new status, the timestamp and the accepted
        /// flag.
        /// </summary>
        private void ChangeSystemStatusMitHistorie(int statusIDNeu, bool Angenommen, DateTime datum, int? dispatcherID)
        {
            DataAccessParameterCollection dap = new DataAccessParameterCollection();
            dap.Add("@ID", ArbeitsberichtID, SqlDbType.Int);
            dap.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
            dap.Add("@STATUSIDNEU", statusIDNeu, SqlDbType.Int);
            dap.Add("@ADDHISTORIEDATUM", datum, SqlDbType.DateTime);
            dap.Add("@ANGENOMMEN", Angenommen, SqlDbType.Bit);
            // Only a positive dispatcher ID is sent. Null, zero or the -1 fallback from the
            // rejection path all become DBNull. For example, -1 is sent as SQL NULL.
            if (dispatcherID != null && dispatcherID > 0)
            {
                dap.Add("@DISPATCHERID", dispatcherID, SqlDbType.Int);
            } else
            {
                dap.Add("@DISPATCHERID", DBNull.Value, SqlDbType.Int);
            }            
            
            dal.excecuteStoredProcedure("hudiv_AB_updateSystemstatus", dap);
        }

        private void SetAngenommenStatus()
        {
            DateTime datum = DateTime.Now;

            Dictionary<int, string> angenommenStatus = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Angenommen");
            foreach (KeyValuePair<int, string> status in angenommenStatus)
            {
                HFldBerichtsstatus.bindControl(status.Key, status.Value);
                ChangeSystemStatusMitHistorie(status.Key, true, datum, null);
            }
            // The acceptance labels always show the latest acceptor and time, while the
            // first-acceptance labels below are filled only once.
            lblAngenommenVonValue.Text = host.Benutzer.Vorname + " " + host.Benutzer.Nachname;
            lblAngenommenAmValue.Text = datum.ToString();

            //Erstannahme
            if (erstannahmeUserID < 0)
            {
                // A negative erstannahmeUserID means nobody has accepted yet. After it is set
                // here, later acceptances leave the first-acceptance data unchanged.
                erstannahmeUserID = host.Benutzer.ID;
                lblErstannahmeVonValue.Text = host.Benutzer.Vorname + " " + host.Benutzer.Nachname;
                lblErstannahmeAmValue.Text = datum.ToString();

                gbErstannahme.Visible = true;
            }

            // These button states are the reverse of the rejection path, except that the assignee
            // field stays disabled in both.
            tsbtnAnnehmen.Visible = false;
            tsbtnAblehnen.Visible = true;
            tsbtnAbschluss.Enabled = true;
            tsbtnArbeitszeitHinzufuegen.Enabled = true;
            tsbtnMaterialHinzufuegen.Enabled = true;
            HFldBerichtsstatus.Enabled = true;
            HFldDurchzufuehrenVon.Enabled = false;
            gbAnlage.Enabled = true;
            gbStoerungsfelder.Enabled = true;
            gbKostenpflicht.Enabled = true;
            txtMaengelBericht.Enabled = true;
            tscbTextvorlagen.Enabled = true;
            gbBearbeiter.Visible = true;

        }

        /// <summary>
        /// Finds the clicked PictureBox through the SourceControl of the context menu that owns the
        /// menu item. A failed cast or open is only written to the console.
        /// </summary>
        private void tsmiFotoOeffnen(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                ContextMenuStrip owner = (ContextMenuStrip)item.Owner;
                Control srcControl = owner.SourceControl;
                PictureBox pictureBox = (PictureBox)srcControl;
                openSelectedDokument(pictureBox);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Opens the document behind the box stored in selectedBox. Errors are only written to the
        /// console.
        /// </summary>
        private void tsbtnShowPhoto_click(object sender, EventArgs e)
        {
            try
            {
                openSelectedDokument(selectedBox);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds an "LL Berichte" submenu holding one button per report dataset of type
        /// 'Arbeitsberichtdetails', sorted by name. The submenu is attached only when the query
        /// returns rows.
        /// </summary>
        private void loadLLBerichte()
        {
            DataAccessParameterCollection dap = new DataAccessParameterCollection();
            string strSql = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Arbeitsberichtdetails' ORDER By Name";
            
            DataTable dt = GlobalData.DAL.getDataTable(strSql, dap);

            if (dt != null)
            {
                ToolStripMenuItem tsmiLLReports = new ToolStripMenuItem();
                if (dt.Rows.Count > 0)
                {
                    tsmiLLReports.Text = "LL Berichte";
                    tsmiLLReports.Size = new Size(158, 22);
                    tsddbtnBerichte.DropDownItems.Add(tsmiLLReports);
                }

                foreach (DataRow dtr in dt.Rows)
                {
                    string BerichtID = dtr["ID"].ToString();
                    string BerichtName = dtr["NAME"].ToString();

                    ToolStripButton tsbtnLLReport = new ToolStripButton();
                    // The report ID is kept as a string in Tag so that LLReportBtn_Click can read
                    // it back.
                    tsbtnLLReport.Tag = BerichtID;
                    tsbtnLLReport.Text = BerichtName;
                    tsbtnLLReport.Click += new EventHandler(LLReportBtn_Click);
                    tsbtnLLReport.Size = new Size(158, 22);
                   
                    // A button is added only if the user has the "open" right on "LLBericht." plus
                    // the report name. For example, a report named "Kurz" needs the object right
                    // "LLBericht.Kurz".
                    if( GlobalData.UserRights.hasObjectRight("Report", "open", "LLBericht."+BerichtName ) )
                    {
                        tsmiLLReports.DropDownItems.Add(tsbtnLLReport);
                    }
                    
                }

                // Takes the submenu back out if the rights check left it empty.
                if (tsmiLLReports.DropDownItems.Count == 0)
                {
                    tsddbtnBerichte.DropDownItems.Remove(tsmiLLReports);
                }
            }
        }

        /// <summary>
        /// Opens a preview of the selected report dataset for the current work report. Any
        /// exception is wrapped as an error-level GarbeRa and passed to GarbeRaHandler.
        /// </summary>
        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton tsbtnReport = (ToolStripButton)sender;
                string BerichtID = tsbtnReport.Tag.ToString();

                GlobalData.frmWait.setMessage("Bitte warten!");
                GlobalData.frmWait.Show();
                // DoEvents lets the wait form paint before the work continues on the UI thread.
                Application.DoEvents();

                Hashtable htParameter = new Hashtable();
                // The only report parameter is the work report ID, under the key "@int:ABID".
                htParameter.Add("@int:ABID", ArbeitsberichtID);

                // The wait form is hidden before the preview loads, so it is not visible while the
                // report runs.
                GlobalData.frmWait.Hide();

                NorveLix.BLL.Zugriff.LLVorschau LLVor = new NorveLix.BLL.Zugriff.LLVorschau();
                LLVor.LoadReport(BerichtID, htParameter, true);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ie = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                GarbeRaHandler eh = new GarbeRaHandler();
                eh.Handle(ie);
            }
        }

        /// <summary>
        /// Immutable event data carrying the inventory, location and work report IDs plus a decimal
        /// quantity, all set once in the constructor.
        /// </summary>
        public class MengeChanged_EventArgs : EventArgs
        {
            private readonly int inventarID;
            private readonly int standortID;
            private readonly int arbeitsberichtID;
            private readonly decimal menge;

            public MengeChanged_EventArgs(int pInventarID, int pStandortID, int pArbeitsberichtID, decimal pMenge)
            {
                inventarID = pInventarID;
                standortID = pStandortID;
                arbeitsberichtID = pArbeitsberichtID;
                menge = pMenge;
            }

            public int InventarID
            {
                get { return inventarID; }
            }

            public int StandortID
            {
                get { return standortID; }
            }

            public int ArbeitsberichtID
            {
                get { return arbeitsberichtID; }
            }

            public decimal Menge
            {
                get { return menge; }
            }
        }

        /// <summary>
        /// Event handler signature taking a sender and plain EventArgs.
        /// </summary>
        public delegate void AktualisiereHandler(object sender, EventArgs e);
    }
}
