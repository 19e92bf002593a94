/*
 * Shows service-book records in a grid. The records are filtered by the toolbar choice (all or
 * only open) and by an optional selected Dienstart ID. Both choices are kept in the widget's
 * Parameters string as "index;ID", which Load reads back. loadData fetches the table and hands it
 * to FillDataGrid, which rebinds the grid and restores the scroll position and the selection. A
 * timer reloads the data on the UI thread every Intervall seconds. Clicking the image column opens
 * the record in the edit form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WelsaLia.Widgets
  {
  public partial class wdgDienstbuch: ZenraVo.CTR.WidgetControl
  {
    #region Konstanten

    #endregion



    #region Felder

    /// <summary>
    /// Timer that drives the periodic reload. Its interval is kept in milliseconds, derived from
    /// Intervall in seconds.
    /// </summary>
    System.Timers.Timer aTimer = new System.Timers.Timer();

    /// <summary>
    /// Der Schlüsselwert der zuletzt ausgewählten Sicht.
    /// </summary>
    private string _Schluessel = "";


    /// <summary>
    /// Die ID der ausgewählten Dienstart.
    /// </summary>
    private string _SelectedDienstartID = "";


    /// <summary>
    /// Die verfügbaren Dienstarten.
    /// </summary>
    DataTable dtDienstarten = null;

    #endregion



    #region Konstruktor

    public wdgDienstbuch()
      {
      InitializeComponent();
      // DoubleBuffered is not public on DataGridView, so reflection sets it to reduce flicker when
      // the grid is rebound on each refresh.
      typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, dgvData, new object[] { true });

      // The SelectedIndexChanged handler is already attached by InitializeComponent, so this can
      // run loadData before loadArten. That is harmless only because _SelectedDienstartID is still
      // empty, so the still-null dtDienstarten is not queried.
      tscbArt.SelectedIndex = 0;
      this.Intervall = 60;
      this.Logo = global::WelsaLia.Properties.Resources.Einsatz2;

      // Intervall is in seconds and the timer expects milliseconds, so 60 becomes 60000.
      aTimer.Interval = this.Intervall * 1000;
      aTimer.Enabled = true;
      aTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimedEvent);

      // Keeps the timer in step when the host changes Intervall later.
      IntervallChanged += new wdgDienstbuch.IntervallChangedEventHandler(wdgDienstbuch_IntervallChanged);

      loadArten();
      loadData();
      }

    private void wdgDienstbuch_IntervallChanged(object sender, EventArgs e)
      {
      // Turning the timer off and on again restarts the countdown, so the new interval counts from
      // now.
      aTimer.Enabled = false;
      aTimer.Interval = this.Intervall * 1000;
      aTimer.Enabled = true;
      }
    /// <summary>
    /// Behandelt das Timer-Event als Ersatz für die nicht Serivce-basierte Lösung für Widgets.
    /// </summary>
     private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
        // Elapsed is raised off the UI thread, and the grid may only be touched on the UI thread,
        // so loadData is queued there with BeginInvoke.
        if (this.InvokeRequired)
          {
          this.BeginInvoke(new MethodInvoker(loadData));
          }
        else
          {
          }
        }

    #endregion




    #region Methoden

    private void loadArten()
      {
      // Only used by loadData to check that a stored Dienstart ID still exists in this list.
      dtDienstarten = BLL.Zugriff.clsDienstarten.GetAllDienstarten();
      }

    /// <summary>
    /// Lädt die Daten in die DataGridView. 
    /// </summary>
    private void loadData()
      {
      string sDienstart = "-1";
      if (tscbArt.ComboBox.SelectedValue != null)
        {
        sDienstart = tscbArt.ComboBox.SelectedValue.ToString();
        }

      string sDienstartID = _SelectedDienstartID;
      // The ID comes from Parameters or from the dialog, so it is checked against the loaded
      // Dienstarten before use.
      if (!(string.IsNullOrEmpty(_SelectedDienstartID)))
        {

        // Vielleicht haben wir in der Zwsichenzeit die Berechtigungen geändert und der von außen übergebene Wert ist nicht mehr gültig.
        // Daher pürfen wir sicherheitshalber noch Mal nach.
        DataRow[] dataRows = dtDienstarten.Select("ID = " + _SelectedDienstartID);
        // A match puts the Dienstart name into the title; for example, name "X" gives
        // "Dienstbücher - (X)".
        if (dataRows.Length > 0)
          {
          // 2014-09-10 Die Beschreibung wird auf jeden Fall im Widget angezeigt.
            DataRow row = dataRows[0];
            this.Bezeichnung = "Dienstbücher - (" + row["Bezeichnung"].ToString() + ")";
          }
        else
          {
          // An ID not found in the list is dropped and passed on as an empty string.
          sDienstartID = "";
          }
        }
      else
        {
        // 2014-09-10 Die Beschreibung wird auf jeden Fall im Widget angezeigt.
          this.Bezeichnung = "Dienstbücher";
        }

      DataTable dt = null;
      // Index 0 passes false and index 1 passes true as the open-only flag. Any other index leaves
      // dt null, and the grid keeps its old content.
      if (tscbArt.SelectedIndex == 0)
        {
        // Alle anzeigen
        dt = BLL.Zugriff.clsDienstbuch.GetDienstbuecherOpen(sDienstartID, false);
        }

      if (tscbArt.SelectedIndex == 1)
        {
        // Nur offene anzeigen
        dt = BLL.Zugriff.clsDienstbuch.GetDienstbuecherOpen(sDienstartID, true);
        }


      if (dt != null)
        {
        FillDataGrid(dt);
        }
      }

    /// <summary>
    ///   Befüllt das DataGrid mit den übergebenen Werten.
    /// </summary>
    /// <param name="dt">Das DataTable, welches die Daten enthält.</param>
    private void FillDataGrid(DataTable dt)
      {
      // The scroll position and selection are captured before rebinding and restored by index
      // afterwards.
      int iFirstVisibleRowIndex = dgvData.FirstDisplayedScrollingRowIndex;
      // Defaults to 0, so after a reload with no prior selection the first row, if any, is
      // selected.
      int iSelectedIndex = 0;

      if (dgvData.SelectedRows.Count > 0)
        iSelectedIndex = dgvData.SelectedRows[0].Index;

      // The image column is added only for result sets that have an Einsatznummer column.
      // ExtendEinsatznummerLinkColumn adds it at most once.
      if (dt.Columns.Contains("Einsatznummer"))
        {
        ExtendEinsatznummerLinkColumn();
        }

      dgvData.DataSource = dt;

      dgvData.AutoGenerateColumns = true;

      dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      dgvData.MultiSelect = false;

      dgvData.AlternatingRowsDefaultCellStyle.BackColor = ZenraVo.BLL.Global.AlternateRowColorWidget;

      dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
      dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

      // Each hide is guarded by Contains because the set of columns depends on the returned table.
      if (dgvData.Columns.Contains("ID")) dgvData.Columns["ID"].Visible = false;
      if (dgvData.Columns.Contains("AbteilungID")) dgvData.Columns["AbteilungID"].Visible = false;
      if (dgvData.Columns.Contains("DienstartID")) dgvData.Columns["DienstartID"].Visible = false;
      if (dgvData.Columns.Contains("EinsatzleiterID")) dgvData.Columns["EinsatzleiterID"].Visible = false;
      if (dgvData.Columns.Contains("StandortID")) dgvData.Columns["StandortID"].Visible = false;
      if (dgvData.Columns.Contains("Memo")) dgvData.Columns["Memo"].Visible = false;
      if (dgvData.Columns.Contains("Abgeschlossen")) dgvData.Columns["Abgeschlossen"].Visible = false;
      if (dgvData.Columns.Contains("AbgeschlossenAm")) dgvData.Columns["AbgeschlossenAm"].Visible = false;
      if (dgvData.Columns.Contains("AbgeschlossenVon")) dgvData.Columns["AbgeschlossenVon"].Visible = false;
      if (dgvData.Columns.Contains("Imported")) dgvData.Columns["Imported"].Visible = false;
      if (dgvData.Columns.Contains("Ersteller")) dgvData.Columns["Ersteller"].Visible = false;
      if (dgvData.Columns.Contains("ErstelltAm")) dgvData.Columns["ErstelltAm"].Visible = false;
      if (dgvData.Columns.Contains("AbgeschlossenVonName")) dgvData.Columns["AbgeschlossenVonName"].Visible = false;
      if (dgvData.Columns.Contains("ErstelltVon")) dgvData.Columns["ErstelltVon"].Visible = false;
      if (dgvData.Columns.Contains("Bemerkung")) dgvData.Columns["Bemerkung"].Visible = false;

      dgvData.AllowUserToOrderColumns = false;
      dgvData.AllowUserToResizeColumns = true;
      dgvData.AllowUserToResizeRows = false;
      dgvData.RowHeadersVisible = false;
      // Empty cells show as blank text.
      dgvData.DefaultCellStyle.NullValue = "";

      dgvData.AutoResizeColumns();

      if (dt.Columns.Contains("Einsatznummer"))
        {
        // Set after AutoResizeColumns so the fixed 60-pixel width is not resized again.
        dgvData.Columns["Einsatznummer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dgvData.Columns["Einsatznummer"].Width = 60;
        }

      //Zurück zur vorherigen Zeile bzw zum letzten Anzeigevorgang
      if (iFirstVisibleRowIndex >= 0)
        {
        // The old scroll row is restored only if it still exists. For example, a scroll index of 5
        // with 4 new rows is skipped.
        if (dgvData.Rows.Count - 1 >= iFirstVisibleRowIndex)
          dgvData.FirstDisplayedScrollingRowIndex = iFirstVisibleRowIndex;
        }

      // With zero rows the test is -1 >= 0, so nothing is selected.
      if (dgvData.Rows.Count - 1 >= iSelectedIndex)
        dgvData.Rows[iSelectedIndex].Selected = true;
      }


    private void ExtendEinsatznummerLinkColumn()
      {
      if (!(dgvData.Columns.Contains("EinsatzLink")))
        {

        DataGridViewImageColumn IC = new DataGridViewImageColumn();
        IC.Name = "EinsatzLink";
        IC.HeaderText = "Öffnen";
        IC.Width = 60;

        dgvData.Columns.Add(IC);
        }
      }
    /// <summary>
    /// Fills the unbound EinsatzLink cells at paint time. The rule assumes the bound table has an
    /// ID column.
    /// </summary>
    private void dgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
      {
      if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

      DataGridViewCell cell = dgvData.Rows[e.RowIndex].Cells[e.ColumnIndex];

      if (dgvData.Columns[e.ColumnIndex].Name == "EinsatzLink")
        {
        // Rows with an ID get the open icon; rows whose ID is DBNull get a transparent image.
        if (dgvData.Rows[e.RowIndex].Cells["ID"].Value != System.DBNull.Value)
          {
          e.Value = WelsaLia.Properties.Resources.Einsatz2_16;
          }
        else
          {
          e.Value = WelsaLia.Properties.Resources.trans16;
          }
        }
      }

    private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
      {
      if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
      if (dgvData.Columns[e.ColumnIndex].Name == "EinsatzLink")
        {
        // Only rows with a non-empty ID open the edit form.
        if (!(string.IsNullOrEmpty(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString())))
          {
          string sSelectedId = dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString();
          bool bDarfBearbeiten = true;

          if (bDarfBearbeiten)
            {
            // The row ID and the EDIT status are passed to the form, which Global.createContent
            // then shows.
            Forms.DienstbuchNeuBearbeiten frmNeu = new Forms.DienstbuchNeuBearbeiten(sSelectedId, Global.Status.EDIT);
            Global.createContent(frmNeu, true);
            }
          else
            {
            MessageBox.Show("Sie haben leider keine Berechtigung diesen Einsatz zu öffnen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        }
      }



    #endregion




    #region Ereignisse

    private void tscbArt_SelectedIndexChanged(object sender, EventArgs e)
      {
      // Persists the new filter, for example index 1 with ID "7" gives "1;7", and then reloads.
      _Schluessel = tscbArt.ComboBox.SelectedIndex.ToString();
      base.Parameters = _Schluessel + ";" + _SelectedDienstartID;
      loadData();
      }

    private void wdgDienstbuch_Load(object sender, EventArgs e)
      {
      if (!(string.IsNullOrEmpty(base.Parameters)))
        {
        // Reverses the "index;ID" format that the two handlers write. Missing parts keep their
        // current values.
        string[] sValues = base.Parameters.Split(';');
        if (sValues.Length > 0)
          {
          _Schluessel = sValues[0];
          }

        if (sValues.Length > 1)
          {
          _SelectedDienstartID = sValues[1];
          }

        int i = 0;
        // A key that cannot be parsed leaves i at 0, which falls back to "Alle zeigen".
        Int32.TryParse(_Schluessel, out i);
        // Changing the index can already reload through tscbArt_SelectedIndexChanged. The explicit
        // loadData call below also covers the case where the index did not change.
        tscbArt.ComboBox.SelectedIndex = i;

        loadData();
        }
      }

    private void tsbtnSelectDienstart_Click(object sender, EventArgs e)
      {
      DienstartenAuswaehlen dlg = new DienstartenAuswaehlen();

      // Opens the dialog with the current choice preselected. Only OK stores the new ID, persists
      // it with the current key and reloads.
      dlg.SelectedDienstartID = _SelectedDienstartID;

      if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
        _SelectedDienstartID = dlg.SelectedDienstartID;
        base.Parameters = _Schluessel + ";" + _SelectedDienstartID;
        loadData();
        }
      }

    #endregion

    }
  }
