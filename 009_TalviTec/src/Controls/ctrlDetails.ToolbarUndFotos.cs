/*
 * Handles the toolbar, field and panel events of a detail view whose data is read and written
 * through `dal`, `invDB` and `GlobalData.DBArbeitsberichte`. Inventory numbers entered in fields
 * are checked against the inventory store and the user's rights before they open details or fill
 * in location, price and unit settings. Adding or deleting a photo writes to the database, clears
 * `flpnlFotos` and starts a fresh `BackgroundWorker`; `LoadFotos` then builds one picture box per
 * stored photo on the worker thread and passes each one through the shared field `m_pb` to
 * `RefreshPanel`, which adds it on the UI thread. Clicking a photo selects it in `currentBox`, and
 * `timerActive` holds a 250 ms window in which a second click opens the photo as a temporary file.
 * Comments, notes, the cost confirmation and the report status each reload or update their own
 * controls after the matching dialog or stored procedure.
 */
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.ITF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;



namespace TalviTec.Controls
{
    public partial class ctrlDetails : DockContent, IContentNotifier
    {
        /// <summary>
        /// Opens the inventory details only when two checks pass: the user needs the item-level
        /// inventory right, and then at least one of the item's locations must grant "open". A
        /// container location counts only if `IsParentContainer` returns true. If the item has no
        /// locations, the loop does not run and the item-level result alone decides.
        /// </summary>
        private void tsbtnOpenInventar_Click(object sender, EventArgs e)
        {
            int invid = 0;
            // A `WertID` that does not parse leaves `invid` at 0, so the click does nothing.
            Int32.TryParse(HFldInventarnummer4New.WertID.ToString(), out invid);
            if (invid > 0)
            {
                Inventar inv = GlobalData.inventarDB.getInventar(invid);
                bool hasInvRight = true;
                hasInvRight = GlobalData.UserRights.hasInventarRight(inv);
                if (hasInvRight)
                {
                    List<InventarStandort> istds = GlobalData.inventarDB.getStandorteByInventar(inv.ID);

                    foreach (InventarStandort istd in istds)
                    {
                        // Reset for each location so that only a location which passes its checks
                        // can set the flag back to true; the `break` below keeps the first match.
                        hasInvRight = false;

                        if (GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", istd.StandortID.ToString()))
                        {
                            if (GlobalData.Standorte[istd.StandortID].IstContainer)
                            {
                                // A container that is not a parent container is skipped, and the
                                // next location is tried.
                                if (!GlobalData.Standorte[istd.StandortID].IsParentContainer())
                                {
                                    continue;
                                }
                            }
                            hasInvRight = true;
                            break;
                        }
                    }
                }

                if (hasInvRight)
                {
                    host.newInventarDetails(invid);
                }
                else
                {
                    // Reached both when the item-level right fails and when no location qualifies.
                    MessageBox.Show("Sie haben leider keine Berechtigung dieses Inventar zu öffnen!");
                }
            }
        }

        /// <summary>
        /// Accepts an inventory number for a new record only if the number exists and the item's
        /// product group attributes contain "EINZEL". Otherwise an error is shown and the field is
        /// emptied. On success, the field is normalised to the stored number and ID, the item is
        /// handed to `handleInventarNummer`, and the field is hidden.
        /// </summary>
        private void HFldInventarnummer4New_HasChanged_1(object sender, EventArgs e)
       {
           // `Convert.ToString(null)` returns an empty string, so an empty field ends here without
           // a lookup.
           if (Convert.ToString(HFldInventarnummer4New.WertID).Length > 0)
           {   
               if (invDB.existsInventarnummer((HFldInventarnummer4New.WertID).ToString()))
               {
                   Inventar inventar = invDB.getInventar((HFldInventarnummer4New.WertID).ToString());

                   if (inventar != null)
                   {
                       if (!inventar.Warengruppe.Attribute.Contains("EINZEL"))
                       {
                           MessageBox.Show("Artikel die nicht vereinzelt sind können nicht als Basis eines Arbeitsberichts gewählt werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           // Both the display value and the ID are cleared, so a rejected number
                           // leaves no stale ID behind; the field stays visible for another entry.
                           HFldInventarnummer4New.Wert = null;
                           HFldInventarnummer4New.WertID = null;
                           return;
                       }
                       
                       HFldInventarnummer4New.Wert = inventar.Nummer;
                       HFldInventarnummer4New.WertID = inventar.ID;
                       handleInventarNummer(inventar);
                       HFldInventarnummer4New.Visible = false;
                   }
               }
               
           }
       }

        /// <summary>
        /// Prepares an unsaved material row and opens it in the editor. The list view item gets one
        /// sub-item per column from `rowData`, so the list must have at most seven columns. Each
        /// sub-item is named after its column header, which `setLVIRow` uses to find the matching
        /// column of the `DataRow` kept in `Tag`.
        /// </summary>
        private void tsbtnMaterialHinzufuegen_Click(object sender, EventArgs e)
        {
            gbMaterialEdit.Visible = false;

            // A decimal with all 96 mantissa bits set and scale 0 equals `decimal.MaxValue`, so
            // the quantity has no practical upper limit here.
            HZFMaterialMenge.Maximum = new decimal(-1, -1, -1, false, 0);

            DataAccessParameterCollection List_Params = new DataAccessParameterCollection();

            string[] rowData = { "", "", "", "1", "", "0,00", "" };

            newMaterialItem = new ElnoNoListViewItem(rowData[0]);
            for (int i = 1; i < HuDlvVerbrauchsmaterial.Columns.Count; i++)
            {
                newMaterialItem.SubItems.Add(rowData[i]);
            }

            for (int i = 0; i < HuDlvVerbrauchsmaterial.Columns.Count; i++)
            {
                newMaterialItem.SubItems[i].Name = HuDlvVerbrauchsmaterial.Columns[i].Text;
            }

            // The material query is run with report ID -1, and only its column layout is used,
            // through `NewRow`. The row stays detached from the table until code elsewhere adds
            // it.
            List_Params.Add("@ArbeitsberichtID", -1, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sqlMaterial, List_Params);
            newMaterialItem.Tag = dt.NewRow();

            // The loop starts at index 1, so the first column's text is not copied into the
            // `DataRow`.
            for (int i = 1; i < HuDlvVerbrauchsmaterial.Columns.Count; i++)
            {
                setLVIRow(newMaterialItem, newMaterialItem.SubItems[i].Name, newMaterialItem.SubItems[i].Text);
            }

            loadMaterialRow4Edit(newMaterialItem);

            // A new material row defaults to stock material, and its delete button stays disabled
            // because the row has not been stored yet.
            chkMaterialLagermaterial.Checked = true;
            btnMaterialDelete.Enabled = false;
        }

        /// <summary>
        /// Works the same way as the material case for a work-time row: default texts, sub-items
        /// named after the headers, and a detached `DataRow` whose schema comes from `sqlZeit` run
        /// with ID -1. `rowData` has eight entries, which bounds the column count.
        /// </summary>
        private void tsbtnArbeitszeitHinzufuegen_Click(object sender, EventArgs e)
        {
            gbZeitEdit.Visible = false;

            DataAccessParameterCollection List_Params = new DataAccessParameterCollection();

            string[] rowData = { "", null, null, "", "0", null, null, "" };

            newZeitItem = new ElnoNoListViewItem(rowData[0]);
            for (int i = 1; i < HuDlvArbeitszeiten.Columns.Count; i++)
            {
                newZeitItem.SubItems.Add(rowData[i]);
            }

            for (int i = 0; i < HuDlvArbeitszeiten.Columns.Count; i++)
            {
                newZeitItem.SubItems[i].Name = HuDlvArbeitszeiten.Columns[i].Text;
            }

            List_Params.Add("@ArbeitsberichtID", -1, SqlDbType.Int);
            DataTable dt = dal.getDataTable(sqlZeit, List_Params);
            newZeitItem.Tag = dt.NewRow();

            for (int i = 1; i < HuDlvArbeitszeiten.Columns.Count; i++)
            {
                setLVIRow(newZeitItem, newZeitItem.SubItems[i].Name, newZeitItem.SubItems[i].Text);
            }

            loadZeitRow4Edit(newZeitItem);

            btnZeitDelete.Enabled = false;
        }

        /// <summary>
        /// Appends the selected text template to the defect report. The template's `VorlagenText`
        /// is used as a format string, so a `{0}` in it receives today's date in short format, and
        /// a line break follows each insertion.
        /// </summary>
        private void tscbTextvorlagen_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            // The combo box value must parse to a positive ID; otherwise nothing is appended.
            Int32.TryParse(tscbTextvorlagen.ComboBox.SelectedValue.ToString(), out i);

            if (i > 0)
            {

                // The integer ID is concatenated directly into the `DataTable` filter expression,
                // where no quoting is needed.
                DataRow[] vorlagen = dtVorlagen.Select("ID = " + i);
                if (vorlagen != null)
                {
                    txtMaengelBericht.Text += String.Format(vorlagen[0]["VorlagenText"].ToString(), DateTime.Now.ToShortDateString()) + "\r\n";
                }
            }
        }

        /// <summary>
        /// Shows the name of the inventory field whose field definition carries the `ElnoNo2_Preis`
        /// code flag. No message appears when no definition has that flag.
        /// </summary>
        private void pbInfoPreis_Click(object sender, EventArgs e)
        {
            DataTable dt = dal.getDataTable("SELECT Name FROM TBL_FELDDEFINITIONEN WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'ElnoNo2_Preis'", new DataAccessParameterCollection());
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    MessageBox.Show("Das Feld '" + row["Name"].ToString() + "' des Inventars wird zur Berechnung genutzt.\nDas CodeFlag lautet 'ELNONO2_Preis'");
                }
            }


        }

        private void pbInfoStundensatz_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Das Feld 'Stundensatz' des Personal wird zur Berechnung genutzt.\nDas CodeFlag lautet 'elnono2_P_Stundensatz'");

        }

        /// <summary>
        /// When Enter is pressed in the material inventory field, this resolves the number to an
        /// item, shows it as "number: description" and requires that the item sits in exactly one
        /// location. From that location it fills the location field, narrows the location selection
        /// query, loads the price and sets whole or decimal quantities. It then runs the
        /// location-change handler. An unknown number empties the field.
        /// </summary>
        private void HFldMaterialInventarnummer_Enterpressed(object sender, KeyPressEventArgs e)
        {
            if (String.IsNullOrEmpty((HFldMaterialInventarnummer.Wert).ToString()) == false)
            {
                if (invDB.existsInventarnummer((HFldMaterialInventarnummer.Wert).ToString()))
                {
                    Inventar inventar = invDB.getInventar((HFldMaterialInventarnummer.Wert).ToString());

                    if (inventar != null)
                    {
                        HFldMaterialInventarnummer.Wert = inventar.Nummer + ": " + inventar.Bezeichnung;
                        HFldMaterialInventarnummer.WertID = inventar.ID;

                        List<InventarStandort> istds = invDB.getStandorteByInventar(inventar.ID);

                        // Both zero locations and several locations lead to this message, because
                        // the source location could not be chosen unambiguously.
                        if (istds.Count != 1)
                        {
                            MessageBox.Show("Quellstandort ist nicht eindeutig. Bitte Inventar manuell auswählen");
                            HFldMaterialInventarnummer.Wert = "";
                        }
                        else
                        {
                            InventarStandort istd = istds[0];

                            HFldMaterialStandort.WertID = istd.StandortID;
                            HFldMaterialStandort.Wert = GlobalData.Standorte[istd.StandortID].BezeichnungKomplett;
                            // The location field's `Tag` holds a SQL template. Its `@InventarID`
                            // placeholder is replaced as text with the item ID; for example, ID 42
                            // turns `@InventarID` into `42`.
                            HFldMaterialStandort.AuswahlBoxSQL = ((string)this.HFldMaterialStandort.Tag).Replace("@InventarID", Convert.ToString(HFldMaterialInventarnummer.WertID));

                            // Reads the item's inventory data value for the field definition that
                            // carries the `ElnoNo2_Preis` code flag. Only the first column of the
                            // first row is used below.
                            DataTable dtPreis = dal.getDataTable("SELECT TBL_INVENTAR_DATEN.Wert FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID LEFT OUTER JOIN TBL_INVENTAR ON TBL_INVENTAR_DATEN.InventarID = TBL_INVENTAR.ID WHERE TBL_FELDDEFINITIONEN.CodeFlag = 'ElnoNo2_Preis' AND TBL_INVENTAR_DATEN.InventarID = " + HFldMaterialInventarnummer.WertID, new DataAccessParameterCollection());

                            int invID = Convert.ToInt32(HFldMaterialInventarnummer.WertID);
                            var ids = new InventarDB(GlobalData.DAL, GlobalData.UserRights);

                            DataTable dtMengeneinheiten = ZenraVo.BLL.Global.dtMengeneinheiten;
                            bool IsDecimal = false;
                            // If the unit ID is not in the unit table, `IsDecimal` stays false and
                            // the quantity field keeps whole-number entry.
                            DataRow[] drMengeneinheit = dtMengeneinheiten.Select("ID = " + inventar.MengeneinheitID);
                            if (drMengeneinheit.Length > 0)
                            {
                                IsDecimal = Convert.ToBoolean(drMengeneinheit[0]["IsDecimal"]);
                            }
                            HZFMaterialMenge.IsDecimal = IsDecimal;

                            // `Berechtigt` is set to true in both branches; only the price binding
                            // depends on whether a price row exists.
                            if (dtPreis.Rows.Count > 0)
                            {
                                HFldMaterialPreis.bindControl(dtPreis.Rows[0][0]);
                                HFldMaterialPreis.Berechtigt = true;
                            }
                            else
                            {
                                HFldMaterialPreis.Berechtigt = true;
                            }

                            // The location handler is called directly, so the fields that depend
                            // on the location update as if the user had picked it.
                            HFldMaterialStandort_HasChanged(sender, e);
                        }
                    }
                }
                else
                {
                    HFldMaterialInventarnummer.Wert = "";
                }
            }
        }
       
        /// <summary>
        /// Detaches `ctrlDetails_FormClosing` before closing, so the closing logic in that handler
        /// is skipped for this call. The detachment is not undone afterwards.
        /// </summary>
        public void CloseFormSilent()
        {
            this.FormClosing -= this.ctrlDetails_FormClosing;
            this.Close();
        }

        /// <summary>
        /// BackgroundWorker
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            // Runs on the worker's thread pool thread; the UI work inside `LoadFotos` is
            // marshalled through `RefreshPanel`.
            LoadFotos();
        }

        /// <summary>
        /// Builds a 200 × 200 zoomed picture box with 10 px padding for each photo row of the
        /// current report, and hands each box to `RefreshPanel`. Rows whose `Bild` column is not a
        /// byte array, and bytes that fail to decode, are skipped without any message. `m_pb` is a
        /// single shared field, and it is not overwritten early only because `Invoke` in
        /// `RefreshPanel` waits until the box has been added.
        /// </summary>
        private void LoadFotos()
        {

            DataTable dt = GlobalData.DBArbeitsberichte.GetFotosByID(iArbeitsberichtID.ToString());

            if (dt != null)
            {

                foreach (DataRow row in dt.Rows)
                {
                    m_pb = new PictureBox();

                    m_pb.Height = 200;
                    m_pb.Width = 200;
                    m_pb.Padding = new Padding(10);

                    // `as byte[]` turns `DBNull` into null, so photos without data never get a
                    // box.
                    byte[] Bilddaten = row["Bild"] as byte[];
                    
                    if (Bilddaten != null)
                    {

                        using (MemoryStream ms = new MemoryStream(Bilddaten))
                        {

                            try
                            {
                                
                                // The bitmap is built on its own stream, which is never disposed.
                                // GDI+ needs the source stream to stay open for the bitmap's
                                // lifetime.
                                Bitmap bitmap = new Bitmap(new MemoryStream(Bilddaten));
                                
                                // The photo ID in `Tag` is what `openSelectedDokument` and the
                                // delete handler use, and the file name in `Name` appears in the
                                // delete prompt.
                                m_pb.Tag = row["ID"].ToString();
                                m_pb.Name = row["Dateiname"].ToString();
                                
                                m_pb.SizeMode = PictureBoxSizeMode.Zoom;
                                m_pb.Image = bitmap;
                                m_pb.DoubleClick += m_pb_DoubleClick;
                                m_pb.Click += m_pb_Click;

                                RefreshPanel();
                            }
                            catch (Exception)
                            {
                            }
                            
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Opens the photo through the same path that the second click within the timer window
        /// uses.
        /// </summary>
        private void m_pb_DoubleClick(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            openSelectedDokument(pictureBox);
        }
        /// <summary>
        /// True for 250 ms after a first click on a photo; a click within that window counts as the
        /// second click of a double click. The flag is cleared on a timer thread, not the UI
        /// thread.
        /// </summary>
        protected bool timerActive = false;
        protected System.Timers.Timer aTimer;

        /// <summary>
        /// On the first click, this starts the double-click window and moves the 3D border from the
        /// previous selection to this box. It also enables the show button and decides whether
        /// deletion is allowed. A click while the window is open opens the photo instead of
        /// changing the selection.
        /// </summary>
        private void m_pb_Click(object sender, EventArgs e)
        {

            if (!timerActive)
            {
                doubleClickTimer();
                try
                {
                    if (currentBox != (PictureBox)sender)
                    {
                        if (currentBox != null)
                        {
                            currentBox.BorderStyle = BorderStyle.None;
                            currentBox = null;

                        }
                    }
                    currentBox = (PictureBox)sender;
                    currentBox.BorderStyle = BorderStyle.Fixed3D;
                    tsbtnShowPhoto.Enabled = true;
                    selectedBox = currentBox;

                    // Delete stays untouched in read-only mode; otherwise, when the function
                    // checked by `IsStoerungAktiv` is active and a status is set, only the
                    // assigned processor may delete.
                    if (bReadOnly == false)
                    {
                        if (ZenraVo.BLL.Global.IsStoerungAktiv && HFldBerichtsstatus.WertID != null)
                        {
                            int StatusID = 0;
                            Int32.TryParse(HFldBerichtsstatus.WertID.ToString(), out StatusID);
                            Dictionary<int, string> statusAngenommen = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Angenommen");
                            Dictionary<int, string> statusKeiner = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Keiner");
                            // The current status must be one of the system statuses returned for
                            // "Angenommen" or "Keiner". For any other status, the delete button
                            // keeps whatever state it already had.
                            if ((statusAngenommen.ContainsKey(StatusID)) == true || (statusKeiner.ContainsKey(StatusID)) == true)
                            {
                                // `bearbeiterID` is set to the current user in
                                // `tsbtnAnnehmen_Click`, so after accepting, that user can delete
                                // photos.
                                if (host.BenutzerID == bearbeiterID)
                                {
                                    tsbtnDeleteFoto.Enabled = true;
                                }
                                else
                                {
                                    tsbtnDeleteFoto.Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            tsbtnDeleteFoto.Enabled = true;
                        }
                    }

                }
                catch (Exception)
                {
                }

            }
            // If DoubleClick occurs the success code will be run.
            else if (timerActive)
            {
                openSelectedDokument((PictureBox)sender);
            }

        }

        /// <summary>
        /// Starts a new one-shot timer on every first click, because `AutoReset` is false. For
        /// example, with a first click at 0 ms, a click at 200 ms opens the photo, while a click at
        /// 300 ms starts a new selection.
        /// </summary>
        private void doubleClickTimer()
        {
            timerActive = true;
            aTimer = new System.Timers.Timer(250);

            aTimer.AutoReset = false;
            //  Timer is Enabled.
            aTimer.Enabled = true;
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(resetDouble);

        }

        private void resetDouble(object source, System.Timers.ElapsedEventArgs e)
        {
            timerActive = false;
        }

        /// <summary>
        /// Adds a photo from disk. Nothing happens while a reload is still running. The file's
        /// bytes are stored with its bare file name, and then every photo box is rebuilt on a new
        /// worker. If reading or storing throws, the exception is swallowed and the panel keeps its
        /// current boxes.
        /// </summary>
        private void tsbtnAddFoto_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker1 != null && this.backgroundWorker1.IsBusy)
                return;
            OpenFileDialog dialog = new OpenFileDialog();
            // Only these four extensions are offered, although `IsBildEndung` later accepts any
            // extension that an installed decoder lists.
            dialog.Filter = "Bilddateien (*.jpg, *.jpeg, *.bmp, *.png) | *.jpg; *.jpeg; *.bmp; *.png";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string selectedFileName = dialog.FileName;
                try
                {
                    System.IO.FileInfo info = new System.IO.FileInfo(selectedFileName);

                    byte[] bytDocument = GetDocument(selectedFileName);
                    GlobalData.DBArbeitsberichte.AddFoto(iArbeitsberichtID.ToString(), bytDocument, info.Name);

                    // flow Layout panel leeren und anschließend neu laden 
                    flpnlFotos.Controls.Clear();
                    // A new worker is created for each reload; the guard at the top ensures the
                    // previous one has finished.
                    this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                    // backgroundWorker1
                    this.backgroundWorker1.WorkerReportsProgress = true;
                    this.backgroundWorker1.WorkerSupportsCancellation = true;
                    this.backgroundWorker1.DoWork +=
                        new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);

                    if (!this.backgroundWorker1.IsBusy)
                        this.backgroundWorker1.RunWorkerAsync();
                    

                }
                catch (Exception)
                {

                }

            }
            // The old boxes are gone after `Clear`, so the reference to the selected box is
            // dropped.
            currentBox = null;
        }


        /// <summary>
        /// Deletes a photo after a confirmation prompt that shows its file name. When the handler
        /// is triggered from a context menu, the control that opened the menu becomes the target,
        /// so a right-clicked photo is deleted even if another photo was selected. From the
        /// toolbar, the current selection is used.
        /// </summary>
        private void tsbtnDeleteFoto_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker1 != null && this.backgroundWorker1.IsBusy)
                return;

            ToolStripMenuItem menuItemSender = sender as ToolStripMenuItem;
            if (menuItemSender != null)
            {
                ContextMenuStrip owner = menuItemSender.Owner as ContextMenuStrip;
                if (owner != null)
                {
                    Control sourceControl = owner.SourceControl;
                    // The cast expects the menu to have been opened on a picture box;
                    // `RefreshPanel` attaches `contextMenuStrip2` to each photo box.
                    currentBox = (PictureBox)sourceControl;
                }
            }

            if (currentBox != null)
            {
                PictureBox pbox = currentBox;
                if (MessageBox.Show("Möchten Sie das Bild '" + pbox.Name + "' wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                       == DialogResult.Yes)
                {
                  
                    // Deletion goes by the photo ID that `LoadFotos` stored in `Tag`.
                    string fotoID = pbox.Tag.ToString();
                    GlobalData.DBArbeitsberichte.DeleteFotobyID(fotoID);
                    // flow Layout panel leeren und anschließend neu laden 
                    flpnlFotos.Controls.Clear();
                    this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                    // backgroundWorker1
                    this.backgroundWorker1.WorkerReportsProgress = true;
                    this.backgroundWorker1.WorkerSupportsCancellation = true;
                    this.backgroundWorker1.DoWork +=
                        new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);

                    if (!this.backgroundWorker1.IsBusy)
                        this.backgroundWorker1.RunWorkerAsync();
                    
                }
                currentBox = null;

            }


        }

        private delegate void RefreshPanelDelegate();

        /// <summary>
        /// Adds `m_pb` to the photo panel on the UI thread. A call from the worker thread re-enters
        /// through `Invoke`, which blocks the worker until the box is added, so the shared `m_pb`
        /// cannot change in between. Nothing is added while the control is disposing.
        /// </summary>
        private void RefreshPanel()
        {

            if (!this.Disposing)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new RefreshPanelDelegate(this.RefreshPanel));
                }
                else
                {
                    
                    // Gives each photo box the context menu that the delete handler reads its
                    // source control from.
                    m_pb.ContextMenuStrip = this.contextMenuStrip2;

                    flpnlFotos.Controls.Add(m_pb);
                    


                }
            }
            // Runs on the worker thread as well as in the invoked call, so the selection is
            // cleared after every added photo.
            currentBox = null;
        }

        /// <summary>
        /// Reads the whole file into memory in one call. The `int` cast limits it to files shorter
        /// than `int.MaxValue` bytes.
        /// </summary>
        private static byte[] GetDocument(string filePath)
        {
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);

            byte[] image = br.ReadBytes((int)fs.Length);

            br.Close();
            fs.Close();

            return image;
        }

        /// <summary>
        /// A click on empty panel space clears the selection and disables delete and show until
        /// another photo is clicked.
        /// </summary>
        private void flpnlFotos_Click(object sender, EventArgs e)
        {
            tsbtnDeleteFoto.Enabled = false;
            tsbtnShowPhoto.Enabled = false;
            if(currentBox != null)
            {
                currentBox.BorderStyle = BorderStyle.None;
            }
            currentBox = null;
        }

        /// <summary>
        /// The start date and time pickers are editable only while the start box is checked.
        /// </summary>
        private void cbStart_CheckedChanged(object sender, EventArgs e)
        {
            if( cbStart.Checked)
            {
                dtStartDate.Enabled = true;
                dtStartTime.Enabled = true;
            }
            else
            {
                dtStartDate.Enabled = false;
                dtStartTime.Enabled = false;
            }

        }

        /// <summary>
        /// Same rule for the end pickers and the end box.
        /// </summary>
        private void cbEnde_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnde.Checked)
            {
                dtEndeDate.Enabled = true;
                dtEndeTime.Enabled = true;
            }
            else
            {
                dtEndeDate.Enabled = false;
                dtEndeTime.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the first non-null `Wert` among the rows whose `Schluessel` matches, parsed as a
        /// bool. A null table, no matching row or only null values yield false. `Convert.ToBoolean`
        /// on a string accepts "True" or "false" in any case; "1" throws, which is caught and also
        /// gives false.
        /// </summary>
        private bool GetBoolWertFromDataTable(DataTable dt, string schluessel)
        {
            if (dt != null)
            {
                try
                {
                    // A key that contains an apostrophe breaks the filter expression; the
                    // exception is caught and the method returns false.
                    DataRow[] rows = dt.Select("Schluessel = '" + schluessel + "'");
                    if (rows != null)
                    {



                        foreach (DataRow row in rows)
                        {
                            if (row["Wert"] != System.DBNull.Value)
                            {

                                return Convert.ToBoolean(row["Wert"].ToString());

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
        /// Confirms the cost obligation, but only for users with the "KostenpflichtBestaetigen"
        /// function right. It stores the decision through the stored procedure, disables both
        /// decision buttons, and moves the report to each system status named "Kostenpflichtig
        /// abgeschlossen", recording history with one shared timestamp. If no such status exists,
        /// the status stays unchanged.
        /// </summary>
        private void tsbtnKostenpflicht_Click(object sender, EventArgs e)
        {
            if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "KostenpflichtBestaetigen"))
            {
                DataAccessParameterCollection List_Params0 = new DataAccessParameterCollection();
                List_Params0.Add("@ID", Convert.ToInt32(ArbeitsberichtID), SqlDbType.Int);
                List_Params0.Add("@BenutzerID", Convert.ToInt32(host.BenutzerID), SqlDbType.Int);
                List_Params0.Add("@KostenpflichtBestaetigt", true, SqlDbType.Bit);
                dal.excecuteStoredProcedure("hudiv_AB_updateKostenpflicht", List_Params0);

                tsbtnKostenpflicht.Enabled = false;
                tsbtnKostenpflichtVerweigern.Enabled = false;
                isKostenpflichtBestaetigt = true;

                DateTime aktuellesDatum = DateTime.Now; // Kostenpflichtig ist immer gleich abgeschlossen..

                Dictionary<int, string> berichtstatus = GlobalData.DBArbeitsberichte.GetSystemBerichtsstatus("Kostenpflichtig abgeschlossen");

                // With several matching statuses, every change is recorded, and the field ends up
                // showing the last one.
                foreach (var systemstatus in berichtstatus)
                {
                    HFldBerichtsstatus.bindControl(systemstatus.Key, systemstatus.Value);
                    ChangeSystemStatusMitHistorie(systemstatus.Key, false, aktuellesDatum, null);
                }
            }
        }


        /// <summary>
        /// Lets the user pick who carries out the report. A saved report (ID &gt; 0) offers the
        /// groups of `iBenutzerID`; a new one offers all groups. When `IsStoerungAktiv` is set,
        /// only groups can be picked and the tag becomes "GRUPPE". Otherwise, a combined picker
        /// returns the name, ID and type. Cancelling leaves the field as it was; OK without a
        /// selection clears it.
        /// </summary>
        private void OpenDurchzufuehrenVonForm(object sender, EventArgs e)
        {
            DataTable dtPerson = ZenraVo.BLL.Global.dtPersonal;
            PersonalDictionary dictPersonal = ZenraVo.BLL.Global.personalDic;

            PersonalgruppeDictionary _dictPersonalgruppe;
            if (ArbeitsberichtID > 0)
            {
                _dictPersonalgruppe = GlobalData.personalGruppenDB.GetPersonalgruppenDictionaryByBenutzer(iBenutzerID);

            }
            else
            {
                _dictPersonalgruppe = ZenraVo.BLL.Global.personalGruppenDic(dal);

            }

            bool SelectIntern = true;
            string sSQL = "SELECT Wert FROM TBL_ANWENDUNG WHERE Schluessel = 'AB_FELD_DURCHZ_GRUPPE'";
            DataAccessParameterCollection Parameters = new DataAccessParameterCollection();
            // "False" remains the value if reading the application setting throws, so internal
            // selection stays on.
            string typeValue = "False";
            try
            {
                typeValue = dal.getScalar(sSQL, Parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            if (ZenraVo.BLL.Global.IsStoerungAktiv)
            {
                frmDatenSelektionPersonalgruppe selPersonalgruppe = new frmDatenSelektionPersonalgruppe(_dictPersonalgruppe, GlobalData.UserRights);

                if (selPersonalgruppe.ShowDialog() == DialogResult.OK)
                {
                    Personalgruppe slPersonalgruppe = selPersonalgruppe.SelectedValue;

                    if (slPersonalgruppe != null)
                    {
                        HFldDurchzufuehrenVon.Wert = slPersonalgruppe.Bezeichnung;
                        HFldDurchzufuehrenVon.WertID = slPersonalgruppe.ID;
                        HFldDurchzufuehrenVon.Tag = "GRUPPE";
                    }
                    else
                    {
                        HFldDurchzufuehrenVon.Wert = null;
                        HFldDurchzufuehrenVon.WertID = null;
                        HFldDurchzufuehrenVon.Tag = null;
                    }

                    if (HFldDurchzufuehrenVon.WurdeGeaendert)
                    {
                        HasChanged(sender, e);
                    }
                }
            }
            else
            {
                // Only the exact, case-sensitive text "True" turns internal selection off; "true"
                // or "1" keep it on.
                if (typeValue == "True")
                {
                    SelectIntern = false;
                }
              

                frmDatenSelektionPersonalgruppePersonal selPersonalgruppe = new frmDatenSelektionPersonalgruppePersonal("Durchzuführen von", SelectIntern, dal, null, _dictPersonalgruppe, dictPersonal);

                selPersonalgruppe.StartPosition = FormStartPosition.CenterParent;

                if (selPersonalgruppe.ShowDialog() == DialogResult.OK)
                {
                    DataTable slPersonalgruppe = selPersonalgruppe.SelectedValue;

                    if (slPersonalgruppe != null && slPersonalgruppe.Rows.Count > 0)
                    {
                        HFldDurchzufuehrenVon.Wert = slPersonalgruppe.Rows[0]["Name"].ToString();
                        // The ID column must hold an integer text, or `int.Parse` throws.
                        HFldDurchzufuehrenVon.WertID = int.Parse(slPersonalgruppe.Rows[0]["ID"].ToString());
                        HFldDurchzufuehrenVon.Tag = slPersonalgruppe.Rows[0]["Typ"].ToString();

                    }
                    else
                    {
                        HFldDurchzufuehrenVon.Wert = null;
                        HFldDurchzufuehrenVon.WertID = null;
                        HFldDurchzufuehrenVon.Tag = null;
                    }

                    // `HasChanged` fires only when the field itself reports a change, so
                    // re-picking the same entry raises nothing.
                    if (HFldDurchzufuehrenVon.WurdeGeaendert)
                    {
                        HasChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Refuses the cost obligation under the same function right and with the same stored
        /// procedure, with the flag set to false. It disables both decision buttons and clears the
        /// billable and travel fields. Unlike confirming, it changes no status, but it also sets
        /// `isKostenpflichtBestaetigt` to true.
        /// </summary>
        private void tsbtnKostenpflichtVerweigern_Click(object sender, EventArgs e)
        {
            if (GlobalData.Host.UserRights.hasObjectRight("Function", "open", "KostenpflichtBestaetigen"))
            {
                DataAccessParameterCollection List_Params0 = new DataAccessParameterCollection();
                List_Params0.Add("@ID", Convert.ToInt32(ArbeitsberichtID), SqlDbType.Int);
                List_Params0.Add("@BenutzerID", Convert.ToInt32(host.BenutzerID), SqlDbType.Int);
                List_Params0.Add("@KostenpflichtBestaetigt", false, SqlDbType.Bit);
                dal.excecuteStoredProcedure("hudiv_AB_updateKostenpflicht", List_Params0);

                tsbtnKostenpflicht.Enabled = false;
                tsbtnKostenpflichtVerweigern.Enabled = false;

                HFldAbrechenbar.bindControl(null);
                HFldAnfahrt.bindControl(null);

                isKostenpflichtBestaetigt = true;

               
            }
        }

        /// <summary>
        /// Opens a stored photo in the application associated with its file type. The record is
        /// read by the ID in the box's `Tag`, and the extension is taken from `Dateiname` after the
        /// last dot. Files whose extension no installed decoder lists are refused. The bytes are
        /// written to a temporary file with that extension, and the file is started through the
        /// shell. Every failure is only written to the console.
        /// </summary>
        private void openSelectedDokument(PictureBox pictureBox)
        {
            try
            {
                string sTag = pictureBox.Tag.ToString();

                DataTable dt = null;

                dt = GlobalData.DBArbeitsberichte.getDokument(Int32.Parse(sTag));

                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];

                    string refPath = row["Dateiname"].ToString();
                    // For "Baustelle.Foto.JPG" the last dot gives ".JPG". A name without a dot
                    // makes `point` -1, and `Substring` then throws, which the catch logs.
                    int point = refPath.LastIndexOf('.');
                    int length = refPath.Length - point;
                    string extension = refPath.Substring(point, length);

                    if (!IsBildEndung(extension))
                    {
                        Console.WriteLine("Konnte Datei nicht öffnen: keine Bilddatei (" + refPath + ")");
                        return;
                    }

                    byte[] Bilddaten = new byte[0];
                    Bilddaten = (byte[])row["Bild"];
                    int Bildlänge = Bilddaten.Length;

                    // `GetTempFileName` creates an empty `.tmp` file. Its name is cut at the last
                    // dot and the photo's extension is appended, so a name like "tmpA1.tmp"
                    // becomes "tmpA1.JPG", which the shell can map to an image viewer.
                    string tmpFile = Path.GetTempFileName();

                    //schneidet die "tmp-datei-endung" ab
                    tmpFile = tmpFile.Substring(0, tmpFile.LastIndexOf("."));
                    //Endung wird ersetzt
                    tmpFile += extension;

                    //bytes werden mittels filestream auf die Systemplatte entpreßt
                    FileStream fs = new FileStream(tmpFile, FileMode.OpenOrCreate, FileAccess.Write);
                    BinaryWriter writer = new BinaryWriter(fs);
                    writer.Write(Bilddaten, 0, Bildlänge);
                    fs.Close();
                    // Passing the file path opens it with the program registered for its
                    // extension.
                    Process.Start(tmpFile);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Console.WriteLine("Konnte Datei nicht öffnen:" + ex);
            }

        }

        /// <summary>
        /// Checks the extension, dot included, against every installed GDI+ decoder. Each decoder
        /// lists patterns such as "*.JPG;*.JPEG;*.JPE;*.JFIF". Each pattern is split at ';' and
        /// stripped of '*', then compared without regard to case, so ".jpg" matches ".JPG".
        /// </summary>
        private static bool IsBildEndung(string extension)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                if (codec.FilenameExtension == null)
                    continue;
                foreach (string pattern in codec.FilenameExtension.Split(';'))
                {
                    if (String.Equals(pattern.Trim().TrimStart('*'), extension, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The comment list is reloaded only when the dialog ends with OK.
        /// </summary>
        private void tsbtnKommentarHinzufuegen_Click(object sender, EventArgs e)
        {
            KommentarEingeben kEingabe = new KommentarEingeben(ArbeitsberichtID, false, "");
            DialogResult result = kEingabe.ShowDialog();
            if (result == DialogResult.OK)
            {
                loadKommentare();
            }
        }

        /// <summary>
        /// Always empties the comment panel first. Only a saved report (ID &gt; 0) is queried, so a
        /// new report shows an empty list. Each row becomes one comment control, in the order the
        /// query returns them, carrying its time, author and RTF text.
        /// </summary>
        private void loadKommentare()
        {
            flpKommentare.Controls.Clear();

            if (ArbeitsberichtID > 0)
            {
                DataTable KommentarTabelle = GlobalData.DBArbeitsberichte.GetAllKommentareByArbeitsberichtID(ArbeitsberichtID);


                if (KommentarTabelle != null)
                {
                    foreach (DataRow row in KommentarTabelle.Rows)
                    {
                        string Zeitstempel = row["Zeitpunkt"].ToString();
                        string Ersteller = row["ErstellerName"].ToString();
                        string RTFKommentar = row["Kommentar"].ToString();

                        ctrlKommentar kommentarControl = new ctrlKommentar();
                        kommentarControl.Zeitpunkt = Zeitstempel;
                        kommentarControl.Ersteller = Ersteller;
                        kommentarControl.Kommentar_RTF = RTFKommentar;

                        flpKommentare.Controls.Add(kommentarControl);
                    }
                }

            }
        }


        /// <summary>
        /// The note list is reloaded only when the note dialog ends with OK.
        /// </summary>
        private void tsbtnNotizHinzufuegen_Click(object sender, EventArgs e)
        {
            NotizEingeben notizEingabe = new NotizEingeben(ArbeitsberichtID);
            DialogResult result = notizEingabe.ShowDialog();
            if (result == DialogResult.OK)
            {
                loadNotizen();
            }
        }

        /// <summary>
        /// Follows the same rules as `loadKommentare`: the panel is cleared, and only a saved
        /// report gets one note control per returned row.
        /// </summary>
        private void loadNotizen()
        {
            flpNotizen.Controls.Clear();

            if (ArbeitsberichtID > 0)
            {
                DataTable NotizTabelle = GlobalData.DBArbeitsberichte.GetAllNotizenByArbeitsberichtID(ArbeitsberichtID);

                if (NotizTabelle != null)
                {
                    foreach (DataRow row in NotizTabelle.Rows)
                    {
                        string Zeitstempel = row["Zeitpunkt"].ToString();
                        string Ersteller = row["ErstellerName"].ToString();
                        string RTFNotiz = row["Notiz"].ToString();

                        ctrlNotiz notizControl = new ctrlNotiz();
                        notizControl.Zeitpunkt = Zeitstempel;
                        notizControl.Ersteller = Ersteller;
                        notizControl.Notiz_RTF = RTFNotiz;


                        flpNotizen.Controls.Add(notizControl);
                    }
                }

            }
        }

        /// <summary>
        /// Sets the accepted status and raises the change notification with "U". It then records
        /// the current user as `bearbeiterID`, which `m_pb_Click` compares against when enabling
        /// photo deletion.
        /// </summary>
        private void tsbtnAnnehmen_Click(object sender, EventArgs e)
        {
            SetAngenommenStatus();

            BusinessObjectChangedAusloesen(HFldBuchungsart.WertID, "U");

            bearbeiterID = host.BenutzerID;

        }
    }
}
