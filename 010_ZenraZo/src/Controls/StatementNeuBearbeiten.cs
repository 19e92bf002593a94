/*
 * Dialog that creates or edits a scheduled mail task: a name, subject, recipients, either a free
 * SQL query or one of a fixed list of predefined queries, an optional LL report with parameter
 * name and field, and a run interval. The constructor fills the predefined list, then loadData
 * reads an existing task by ID into the controls and decodes the stored interval string.
 * btnOK_Click encodes the controls back into that string format and passes everything to
 * Automation.UpdateTask or Automation.AddTask. The recipients are kept as a semicolon-separated ID
 * string in _sEmpfaengerIDs, while txtEmpfaenger only shows the matching user names. textChanged
 * gates the OK and preview buttons, and btnShowMail_Click runs the query and renders its rows into
 * an embedded HTML template opened from a temp file.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ZenraZo.BLL;
using ZenraZo.BLL.Zugriff;
using ZenraZo.Properties;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;

#endregion

namespace ZenraZo.Controls
{
	/// <summary>
	/// Shown as a modal dialog: DialogResult is OK only after the task was passed to AddTask or
	/// UpdateTask, and Cancel when the user aborts.
	/// </summary>
	public class StatementNeuBearbeiten : Form
	{
		#region Member

		private TextBox txtErgebnisDatenabfrage;
		private Button btnAnalyseDatenabfrage;
		private Label label2;
		private TextBox txtBetreff;
		private Label label1;
		private Button btnAbbrechen;
		private Button btnOK;
		private TextBox txtName;
		private Label lblBezeichnung;
		private TextEditorControl teditDatenabfrage;
		private Label label4;
		private TextBox txtEmpfaenger;
		/// <summary>
		/// -1 marks a new task; any value above -1 is the task's ID and makes loadData read the
		/// task and btnOK_Click update it instead of adding a new one.
		/// </summary>
		private int _iID = -1;
		private Label label5;
		private RadioButton rbMinute;
		private RadioButton rbStunde;
		private RadioButton rbTag;
		private RadioButton rbMonat;
		private RadioButton rbMontag;
		private RadioButton rbDienstag;
		private RadioButton rbMittwoch;
		private RadioButton rbDonnerstag;
		private RadioButton rbFreitag;
		private RadioButton rbSamstag;
		private RadioButton rbSonntag;
		private Label label6;
		private NumericUpDown numStunde;
		private NumericUpDown numMinute;
		private RadioButton rbJahr;
		private NumericUpDown numMinutenIntervall;
		private RadioButton rbMinutenIntervall;
		private Button btnShowMail;
		private Button btnSelectEmpfaenger;
		private readonly Dictionary<string, KeyValuePair<string, string>> dicStatements = new Dictionary<string, KeyValuePair<string, string>>();

        /// <summary>
        /// Semicolon-separated user IDs as stored in the task's Empfaenger column; this is the
        /// value saved, whereas txtEmpfaenger holds only names derived from it. For example "3;7;"
        /// holds two IDs, and the empty entry after the last semicolon is skipped when names are
        /// looked up.
        /// </summary>
        private String _sEmpfaengerIDs = "";
		/// <summary>
		/// Mirrors whether the predefined query mode is active; loadData sets it from the stored
		/// Vordefiniert flag, both radio handlers keep it in step, and btnShowMail_Click uses it to
		/// choose the query source.
		/// </summary>
		private bool _bVordefiniert = false;
		private RadioButton rbEigene;
		private RadioButton rbVordefiniert;
		private ComboBox cbVordefiniert;
		/// <summary>
		/// Name of the predefined query stored with the task; switching to predefined mode selects
		/// this entry in cbVordefiniert, or the first entry when it is empty.
		/// </summary>
		private String sVorderfiniertName = "";
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private HuDatenfeldDyn hdfParamFeld;
        private HuDatenfeldDyn hdfParamName;
        private HuDatenfeldDyn hdfBericht;
        private CheckBox cbLLGesamt;
        private IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// sID is parsed as an int only in edit mode, so it must hold a number then; in new mode it
        /// is ignored and _iID stays -1.
        /// </summary>
        public StatementNeuBearbeiten(String sID, Global.Formtyp Typ)
		{
			InitializeComponent();

			if (Typ == Global.Formtyp.Neu)
			{
				Text = "Task anlegen";
                this.txtName.Text = "";
            }
			else
			{
				Text = "Task bearbeiten";
				_iID = int.Parse(sID);
			}

            // hdfBericht fills its selection box from an SQL query, so it gets the database access
            // before loadData binds a stored report to it.
            hdfBericht.DAL = Global.DB;
			// vordefinierte Datenabfragen laden
			loadPredefinedStatements();
			// The combo box must already hold the predefined entries at this point, because
			// loadData selects the stored entry by its text.
			loadData();
			// Called once directly so the OK and preview buttons reflect the loaded values,
			// whether or not TextChanged events fired while loading.
			textChanged(null, null);
		}

        #endregion

        #region private Methds

        /// <summary>
        /// For a new task only the SQL highlighting is set; otherwise the first row of the task is
        /// read by ID and copied into the controls. It runs again from the Load event, and every
        /// assignment here overwrites the control rather than appending to it.
        /// </summary>
        private void loadData()
		{
			if (_iID > -1)
			{
				// A null table or an empty result leaves all controls at their designer defaults.
				var dtTask = Automation.GetTaskByID(_iID);
				if (dtTask != null)
				{
					if (dtTask.Rows.Count > 0)
					{
						var drTask = dtTask.Rows[0];
						this.txtName.Text = drTask["Name"].ToString();
						txtBetreff.Text = drTask["Betreff"].ToString();
						// EmpfaengerIDs auf Form übertragen
						_sEmpfaengerIDs = drTask["Empfaenger"].ToString();
                        // konvertiere sEmpfängeIDs in Benutzernamen zusammen
				        string[] arEmpfaenger = _sEmpfaengerIDs.Split(';');
                        string EmpfaengerName = "";
				        // The user table is loaded once and each ID is looked up in it; an ID
				        // without a matching row is left out of the displayed names.
				        DataTable dtBenutzer = Automation.getBenutzer(true);
                        foreach (String sID in arEmpfaenger)
				        {
				            // Split yields an empty entry after a trailing semicolon, which is
				            // skipped here.
				            if (!String.IsNullOrEmpty(sID))
				            {
				                var drSelected = dtBenutzer.Select("ID = " + sID);
				                if (drSelected != null)
				                {
				                    if (drSelected.Length > 0)
				                    {
				                        var dr = drSelected[0];
				                        // Each name is followed by "; ", so two users give
				                        // "Vorname Nachname; Vorname Nachname; " with a trailing
				                        // separator.
				                        EmpfaengerName += dr["Vorname"] + " " + dr["Nachname"] + "; ";
				                    }
				                }

				            }
				        }
				        txtEmpfaenger.Text = EmpfaengerName;

                        String sIntervalEntry = drTask["Intervall"].ToString();
                        String sVordefiniert = drTask["Vordefiniert"].ToString();
                        sVorderfiniertName = drTask["VordefiniertName"].ToString();
                        // TryParse leaves _bVordefiniert false when the column is empty or not a
                        // boolean, so such tasks open in the own-query mode.
                        Boolean.TryParse(sVordefiniert, out _bVordefiniert);
					    // Setting these radio buttons fires their CheckedChanged handlers, which
					    // enable or disable the editor, the analyse button and the combo box.
					    rbVordefiniert.Checked = _bVordefiniert;
					    rbEigene.Checked = !_bVordefiniert;
                        if (_bVordefiniert)
                        {
                            // Selects the stored entry by its displayed text, so the stored name
                            // has to match a text added by loadPredefinedStatements exactly.
                            cbVordefiniert.Text = this.sVorderfiniertName;
                        }
                        else
                        {
                            // Only own queries restore the SQL text; for predefined tasks the
                            // editor keeps whatever it held before.
                            teditDatenabfrage.Text = drTask["Datenabfrage"].ToString();
                        }

                        #region load LL params
                        // The report block is bound only when a report ID and a parameter name are
                        // both stored; otherwise all three report fields are cleared and the
                        // total-report box is unchecked.
                        int iParamFeldID = -1;
                        // LL Bericht
                        if ((drTask["LLBerichtID"] != null) && (!String.IsNullOrEmpty(drTask["LLParameterName"].ToString())))
                        {
                            string sParamFeldID = drTask["LLBerichtID"].ToString();
                            // A report ID that does not parse as an integer clears the report
                            // fields the same way a missing one does.
                            if (Int32.TryParse(sParamFeldID, out iParamFeldID))
                            {
                                // Binds the report by its ID, with the Bericht column as the
                                // displayed name.
                                this.hdfBericht.bindControl(sParamFeldID, drTask["Bericht"].ToString());
                                //LL Param Name
                                if ((drTask["LLParameterName"] != null) && (!String.IsNullOrEmpty(drTask["LLParameterName"].ToString())))
                                {
                                    this.hdfParamName.bindControl(drTask["LLParameterName"].ToString());
                                }
                                else
                                {
                                    this.hdfParamName.bindControl(null);
                                }

                                // LL Param Wert
                                if ((drTask["LLParameterFeld"] != null) && (!String.IsNullOrEmpty(drTask["LLParameterFeld"].ToString())))
                                {
                                    this.hdfParamFeld.bindControl(drTask["LLParameterFeld"].ToString());
                                }
                                else
                                {
                                    this.hdfParamFeld.bindControl(null);
                                }

                                //LL Gesamtbericht
                                if (drTask["LLGesamtbericht"] != null)
                                {
                                    // Boolean.Parse accepts only "True" or "False", ignoring case
                                    // and surrounding spaces, so the stored text must be one of
                                    // those.
                                    this.cbLLGesamt.Checked = Boolean.Parse(drTask["LLGesamtbericht"].ToString());
                                }
                                else
                                {
                                    this.cbLLGesamt.Checked = false;
                                }
                            }
                            else
                            {
                                this.hdfBericht.bindControl(null, null);
                                this.hdfParamName.bindControl(null);
                                this.hdfParamFeld.bindControl(null);
                                this.cbLLGesamt.Checked = false;
                            }
                        }
                        else
                        {
                            this.hdfBericht.bindControl(null, null);
                            this.hdfParamName.bindControl(null);
                            this.hdfParamFeld.bindControl(null);
                            this.cbLLGesamt.Checked = false;
                        }
                        #endregion

                        // Stored intervals come in two forms: a keyword alone such as "TAG", or a
                        // weekday keyword plus time such as "MONTAG 8:30". Without a space this
                        // array keeps its single empty element, so the weekday cases below then
                        // leave the time fields untouched.
                        string[] sIntervalArray = {""};
                        String sStartTime = "";
                        if (sIntervalEntry.Contains(" "))
                        {
                            // "MONTAG 8:30" splits into "MONTAG" and "8:30", and the time then
                            // into "8" and "30".
                            string[] arIntervalEntry = sIntervalEntry.Split(' ');
                            sIntervalEntry = arIntervalEntry[0];
                            sStartTime = arIntervalEntry[1];
                            sIntervalArray = sStartTime.Split(':');
                        }

                        // Any value that is not one of the keywords is read as a minute count, so
                        // "15" checks the minute-interval radio and sets 15.
                        switch (sIntervalEntry)
                        {
                            case "MINUTE":
                                rbMinute.Checked = true;
                                break;
                            case "STUNDE":
                                rbStunde.Checked = true;
                                break;
                            case "TAG":
                                rbTag.Checked = true;
                                break;
                            case "MONAT":
                                rbMonat.Checked = true;
                                break;
                            case "JAHR":
                                rbJahr.Checked = true;
                                break;
                            case "MONTAG":
                                // The radio is checked before the time is set because
                                // rb_CheckedChanged zeroes both time fields whenever one of the
                                // non-weekday buttons changes state, including when it is
                                // unchecked by this assignment.
                                rbMontag.Checked = true;
                                if (sIntervalArray.Length == 2)
                                {
                                    // "8" and "30" give hour 8 and minute 30; NumericUpDown throws
                                    // for values outside its 0 to 23 and 0 to 59 ranges.
                                    numStunde.Value = Convert.ToInt32(sIntervalArray[0]);
                                    numMinute.Value = Convert.ToInt32(sIntervalArray[1]);
                                }
                                break;
                            case "DIENSTAG":
                                rbDienstag.Checked = true;
                                if (sIntervalArray.Length == 2)
                                {
                                    numStunde.Value = Convert.ToInt32(sIntervalArray[0]);
                                    numMinute.Value = Convert.ToInt32(sIntervalArray[1]);
                                }
                                break;
                            case "MITTWOCH":
                                rbMittwoch.Checked = true;
                                if (sIntervalArray.Length == 2)
                                {
                                    numStunde.Value = Convert.ToInt32(sIntervalArray[0]);
                                    numMinute.Value = Convert.ToInt32(sIntervalArray[1]);
                                }
                                break;
                            case "DONNERSTAG":
                                rbDonnerstag.Checked = true;
                                if (sIntervalArray.Length == 2)
                                {
                                    numStunde.Value = Convert.ToInt32(sIntervalArray[0]);
                                    numMinute.Value = Convert.ToInt32(sIntervalArray[1]);
                                }
                                break;
                            case "FREITAG":
                                rbFreitag.Checked = true;
                                if (sIntervalArray.Length == 2)
                                {
                                    numStunde.Value = Convert.ToInt32(sIntervalArray[0]);
                                    numMinute.Value = Convert.ToInt32(sIntervalArray[1]);
                                }
                                break;
                            case "SAMSTAG":
                                rbSamstag.Checked = true;
                                if (sIntervalArray.Length == 2)
                                {
                                    numStunde.Value = Convert.ToInt32(sIntervalArray[0]);
                                    numMinute.Value = Convert.ToInt32(sIntervalArray[1]);
                                }
                                break;
                            case "SONNTAG":
                                rbSonntag.Checked = true;
                                if (sIntervalArray.Length == 2)
                                {
                                    numStunde.Value = Convert.ToInt32(sIntervalArray[0]);
                                    numMinute.Value = Convert.ToInt32(sIntervalArray[1]);
                                }
                                break;
                            default:
                                // Checking this radio fires rbMinutenIntervall_CheckedChanged,
                                // which resets the count to 0, so the value is assigned
                                // afterwards; text that is not a number also ends up as 0.
                                rbMinutenIntervall.Checked = true;
                                Int32 iErgebnis = 0;
                                Int32.TryParse(sIntervalEntry, out iErgebnis);
                                numMinutenIntervall.Value = iErgebnis;
                                break;
                        }
                    }
                }
            }
            // Highlighting is applied for new and existing tasks alike, after any stored text has
            // been loaded.
            teditDatenabfrage.SetHighlighting("SQL");
			teditDatenabfrage.Refresh();
		}
        #endregion

        #region Events

        /// <summary>
        /// Encodes the interval radios into the same string format that loadData decodes, then
        /// saves through UpdateTask when an ID exists and AddTask otherwise.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
		{
            // Only the name is checked here; recipients and query are already required by
            // textChanged, which keeps this button disabled without them.
            if (txtName.Text.Length < 1)
            {
                MessageBox.Show("Bitte eine Bezeichnung als Schlüssel eingeben!",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            String sIntervall = "";
            // The first checked radio in this chain wins, and with none checked "MINUTE" is saved.
            // Weekday entries append hour and minute without padding: Monday at 8:05 gives "MONTAG
            // 8:5", which loadData splits back into 8 and 5.
            if (rbMinute.Checked)
                sIntervall = "MINUTE";
            else if (rbStunde.Checked)
                sIntervall = "STUNDE";
            else if (rbTag.Checked)
                sIntervall = "TAG";
            else if (rbMonat.Checked)
                sIntervall = "MONAT";
            else if (rbJahr.Checked)
                sIntervall = "JAHR";
            else if (rbMontag.Checked)
                sIntervall = "MONTAG " + numStunde.Value + ":" + numMinute.Value;
            else if (rbDienstag.Checked)
                sIntervall = "DIENSTAG " + numStunde.Value + ":" + numMinute.Value;
            else if (rbMittwoch.Checked)
                sIntervall = "MITTWOCH " + numStunde.Value + ":" + numMinute.Value;
            else if (rbDonnerstag.Checked)
                sIntervall = "DONNERSTAG " + numStunde.Value + ":" + numMinute.Value;
            else if (rbFreitag.Checked)
                sIntervall = "FREITAG " + numStunde.Value + ":" + numMinute.Value;
            else if (rbSamstag.Checked)
                sIntervall = "SAMSTAG " + numStunde.Value + ":" + numMinute.Value;
            else if (rbSonntag.Checked)
                sIntervall = "SONNTAG " + numStunde.Value + ":" + numMinute.Value;
            else if (rbMinutenIntervall.Checked)
                sIntervall = numMinutenIntervall.Value.ToString();
            else
                sIntervall = "MINUTE";

            #region get LL parameters
            // -1 is passed when no report is selected; otherwise WertID must be integer text,
            // since Int32.Parse throws on anything else.
            Int32 iLLBerichtsID = -1;
            if (this.hdfBericht.WertID != null)
            {
                iLLBerichtsID = Int32.Parse(this.hdfBericht.WertID.ToString());
            }

            // Empty strings, not null, are passed on for an unset parameter name or field.
            string sLLParamName = "";
            if (hdfParamName.Wert != null)
            {
                sLLParamName = hdfParamName.Wert.ToString();
            }

            string sLLParamWert = "";
            if (hdfParamFeld.Wert != null)
            {
                sLLParamWert = hdfParamFeld.Wert.ToString();
            }
            #endregion

            // Both calls receive the editor text and the combo text regardless of mode; in
            // own-query mode the combo has no selection, so its text is empty.
            if (_iID > -1)
				Automation.UpdateTask(_iID, txtName.Text, txtBetreff.Text, _sEmpfaengerIDs,
				    teditDatenabfrage.Text, sIntervall, rbVordefiniert.Checked, cbVordefiniert.Text,
                    iLLBerichtsID, sLLParamName, sLLParamWert, this.cbLLGesamt.Checked);
			else
				Automation.AddTask(txtName.Text, txtBetreff.Text, _sEmpfaengerIDs,
				    teditDatenabfrage.Text, sIntervall, rbVordefiniert.Checked, cbVordefiniert.Text, 
                    iLLBerichtsID, sLLParamName, sLLParamWert, this.cbLLGesamt.Checked);

		    // Clearing the text fires textChanged while the field is still set; only afterwards is
		    // the reference dropped, just before the form closes.
		    if (teditDatenabfrage != null)
		    {
		        teditDatenabfrage.Text = "";
		        teditDatenabfrage = null;
		    }

			// Lets the caller of ShowDialog see that the task was saved.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Re-reads the task by ID and sets the controls again after the constructor has already
		/// done so once.
		/// </summary>
		private void StatementNeuBearbeiten_Load(object sender, EventArgs e)
		{
			loadData();
		}

		/// <summary>
		/// Checks the SQL syntax without running it: the text is wrapped in SET PARSEONLY ON and
		/// SET NOEXEC ON, sent through getDataTable, and any exception message becomes the result
		/// shown in the read-only box.
		/// </summary>
		private void btnAnalyseDatenabfrage_Click(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(teditDatenabfrage.Text))
			{
				txtErgebnisDatenabfrage.Text = "Fehler: der Abfragetext ist leer.";
			}
			else
			{
				String sErgebnis = "Erfolg: Die Syntax scheint in Ordnung zu sein!";
				if (Global.DB.TestConnection())
				{
					try
					{
						String sCommandString = "";
						sCommandString = "SET PARSEONLY ON;";
						sCommandString += "SET NOEXEC ON;";
						// The appended semicolon separates the user text from the closing SET
						// statements, so they stand as their own statements.
						sCommandString += teditDatenabfrage.Text + ";";
						sCommandString += "SET PARSEONLY OFF;";
						sCommandString += "SET NOEXEC OFF;";

						var cParameters = new DataAccessParameterCollection();
						Global.DB.getDataTable(sCommandString, cParameters);
					}
					catch (Exception ex)
					{
						sErgebnis = "Fehler: " + ex.Message;
					}
				}
				txtErgebnisDatenabfrage.Text = sErgebnis;
			}
		}

		/// <summary>
		/// Wired to the fixed-time and weekday radios; it tests only the sender's name, not its
		/// Checked state, so it runs both for the button being checked and for the one being
		/// unchecked. A fixed-time keyword disables and zeroes the hour and minute fields, a
		/// weekday enables them.
		/// </summary>
		private void rb_CheckedChanged(object sender, EventArgs e)
		{
			var rbSender = (RadioButton)sender;

			if (rbSender.Name.Equals("rbMinute") || rbSender.Name.Equals("rbStunde") || rbSender.Name.Equals("rbTag") ||
				rbSender.Name.Equals("rbMonat") || rbSender.Name.Equals("rbJahr") || rbSender.Name.Equals("rbMinutenIntervall"))
			{
				numMinute.Enabled = false;
				numStunde.Enabled = false;
				numMinute.Value = 0;
				numStunde.Value = 0;
			}
			else
			{
				numMinute.Enabled = true;
				numStunde.Enabled = true;
			}
		}

		/// <summary>
		/// Enabling the minute count also resets it to 0, so a stored count has to be assigned
		/// after this radio is checked, as loadData does.
		/// </summary>
		private void rbMinutenIntervall_CheckedChanged(object sender, EventArgs e)
		{
			if (rbMinutenIntervall.Checked)
			{
				numMinutenIntervall.Enabled = true;
				numMinutenIntervall.Value = 0;
			}
			else
			{
				numMinutenIntervall.Enabled = false;
			}
		}

	    /// <summary>
	    /// Builds a preview of the mail: a predefined entry picks a loader by its exact combo text,
	    /// an own query runs the editor SQL directly, and a non-empty result is written as HTML to
	    /// a temp file and opened. Any exception from a loader or the SQL ends in the same
	    /// no-results message.
	    /// </summary>
	    private void btnShowMail_Click(object sender, EventArgs e)
	    {
	        try
	        {
                DataTable dtErgebnis;
	            if (_bVordefiniert)
	            {
                    // The case texts must match the entries of loadPredefinedStatements character
                    // for character; an unmatched text gives an empty table and so the no-results
                    // message. Each number follows its text: 7, 14 or 30 for the day ranges, and
                    // 0, 1 or 2 in the order of the Buchungen and Prüfungen entries.
                    switch (cbVordefiniert.Text)
                    {
                        case "Arbeitsberichte - Fällig in den nächsten 7 Tagen":
                            dtErgebnis = ZenraZo.BLL.Arbeitsberichte.loadData(7, Global.Host.BenutzerID);
                            break;
                        case "Arbeitsberichte - Fällig in den nächsten 14 Tagen":
                            dtErgebnis = ZenraZo.BLL.Arbeitsberichte.loadData(14, Global.Host.BenutzerID);
                            break;
                        case "Arbeitsberichte - Fällig in den nächsten 30 Tagen":
                            dtErgebnis = ZenraZo.BLL.Arbeitsberichte.loadData(30, Global.Host.BenutzerID);
                            break;
                        case "Buchungen - überschrittene Buchungen":
                            dtErgebnis = ZenraZo.BLL.Buchungen.loadData(0);
                            break;
                        case "Buchungen - bald überschrittene Buchungen":
                            dtErgebnis = ZenraZo.BLL.Buchungen.loadData(1);
                            break;
                        case "Personal - Geburtstage in den nächsten 7 Tagen":
                            dtErgebnis = ZenraZo.BLL.Geburtstage.loadData(7, Global.Host.BenutzerID);
                            break;
                        case "Personal - Geburtstage in den nächsten 14 Tagen":
                            dtErgebnis = ZenraZo.BLL.Geburtstage.loadData(14, Global.Host.BenutzerID);
                            break;
                        case "Personal - Geburtstage in den nächsten 30 Tagen":
                            dtErgebnis = ZenraZo.BLL.Geburtstage.loadData(30, Global.Host.BenutzerID);
                            break;
                        case "Personal - Lehrgänge in den nächsten 7 Tagen":
                            dtErgebnis = ZenraZo.BLL.Lehrgaenge.loadData(7, Global.Host.BenutzerID);
                            break;
                        case "Personal - Lehrgänge in den nächsten 14 Tagen":
                            dtErgebnis = ZenraZo.BLL.Lehrgaenge.loadData(14, Global.Host.BenutzerID);
                            break;
                        case "Personal - Lehrgänge in den nächsten 30 Tagen":
                            dtErgebnis = ZenraZo.BLL.Lehrgaenge.loadData(30, Global.Host.BenutzerID);
                            break;
                        case "Personal - Qualifikationen in den nächsten 7 Tagen":
                            dtErgebnis = ZenraZo.BLL.Qualifikationen.loadData(7, Global.Host.BenutzerID);
                            break;
                        case "Personal - Qualifikationen in den nächsten 14 Tagen":
                            dtErgebnis = ZenraZo.BLL.Qualifikationen.loadData(14, Global.Host.BenutzerID);
                            break;
                        case "Personal - Qualifikationen in den nächsten 30 Tagen":
                            dtErgebnis = ZenraZo.BLL.Qualifikationen.loadData(30, Global.Host.BenutzerID);
                            break;
                        case "Prüfungen - Alle":
                            dtErgebnis = ZenraZo.BLL.Pruefungen.loadData(0, Global.Host.BenutzerID);
                            break;
                        case "Prüfungen - Nur überfällige":
                            dtErgebnis = ZenraZo.BLL.Pruefungen.loadData(1, Global.Host.BenutzerID);
                            break;
                        case "Prüfungen - Nur anstehende":
                            dtErgebnis = ZenraZo.BLL.Pruefungen.loadData(2, Global.Host.BenutzerID);
                            break;
                        default:
                            dtErgebnis = new DataTable();
                            break;
                    }
                }
                else
                {
                    var cParameters = new DataAccessParameterCollection();
                    // The editor text is run as given, with an empty parameter collection.
                    dtErgebnis = Global.DB.getDataTable(teditDatenabfrage.Text, cParameters);
                }

	            if (dtErgebnis != null)
	            {
	                if (dtErgebnis.Rows.Count > 0)
	                {
                        #region Mail als HTML darstellen
                        //Muster-Mail generieren
                        String sHTML = getHTML(txtName.Text, dtErgebnis);
                        // The HTML is wrapped in an AlternateView and read back from its content
                        // stream, and that text is what gets written to the file.
                        var htmlView = AlternateView.CreateAlternateViewFromString(sHTML, null, "text/html");

                        var strContent = GetViewContent(htmlView.ContentStream);
                        // GetTempFileName creates an empty .tmp file; swapping the extension
                        // yields a path ending in .html, which Process.Start then opens with the
                        // program registered for that type.
                        string filePath = Path.GetTempFileName();
                        var fi = new FileInfo(filePath);
                        filePath = filePath.Replace(fi.Extension, ".html");

                        // A failure while saving the images, writing the file or opening it is
                        // caught here and shows no message.
                        try
                        {
                            // The template's images are saved into the same temp folder as the
                            // HTML file, under fixed file names.
                            Resources.b2_icon.Save(Path.Combine(Path.GetTempPath(), "b2_icon.gif"));
                            Resources.galbefen_Logo_TopLeft.Save(Path.Combine(Path.GetTempPath(), "galbefen_Logo_TopLeft.png"));
                            File.WriteAllText(filePath, strContent);

                            Process.Start(filePath);
                        }
                        catch (Exception)
                        {
                        }
                        #endregion
                    }
                    else
                    {
                        MessageBox.Show("Die Datenabfrage lieferte keine Ergebnisse");
                    }
	            }
	            else
	            {
	                MessageBox.Show("Die Datenabfrage lieferte keine Ergebnisse");
	            }
            }
	        catch (Exception ex)
	        {
	            Console.WriteLine(ex.Message);
                MessageBox.Show("Die Datenabfrage lieferte keine Ergebnisse");
	        }
	    }

        /// <summary>
        /// Reads the whole stream as text; disposing the StreamReader also closes the passed
        /// stream, so it cannot be read again afterwards.
        /// </summary>
        static string GetViewContent(Stream stream)
        {
            string content = string.Empty;
            using (var streamReader = new StreamReader(stream))
            {
                content = streamReader.ReadToEnd();
            }
            return content;
        }

		/// <summary>
		/// Loads an embedded HTML template, replaces ###Berichtsname### with the given name and
		/// ###TABELLE### with a table built from dt: one header row of column names, then one row
		/// per data row with cells in column order.
		/// </summary>
		private static String getHTML(String sBerichtsname, DataTable dt)
	    {
            
            String sLayoutPath = "ZenraZo.Templates.hi2.Mailtemplate.html";
	        // The global layout mode selects one of two embedded templates; the resource name must
	        // match an embedded resource exactly, or GetManifestResourceStream returns null.
	        if (ZenraVo.BLL.Global.sLayoutModus == "BRANDING")
	        {
	            sLayoutPath = "ZenraZo.Templates.hi2.Mailtemplate_ZALSATRA.html";
	        }
			var stream = System.Reflection.Assembly.GetExecutingAssembly().
                            GetManifestResourceStream(sLayoutPath);
			// The template is decoded with Encoding.Default, the system's default code page on the
			// .NET Framework.
			TextReader tr = new StreamReader(stream, Encoding.Default);
			String body = tr.ReadToEnd();
			
			//Berichtsname einsetzen
			body = body.Replace("###Berichtsname###", sBerichtsname);

            var sb = new StringBuilder();

            sb.Append("<table width='100%' border='1px' cellpadding='5' cellspacing='0' ");
            sb.Append("style='border: solid 1px Silver; font-size: x-small;'>");

            sb.Append("<tr align='left' valign='top'>");
            foreach (DataColumn c in dt.Columns)
            {
                sb.Append("<th align='left' valign='top'>");
                sb.Append(c.ColumnName);
                sb.Append("</th>");
            }
            sb.Append("</tr>");

            foreach (DataRow r in dt.Rows)
            {
                sb.Append("<tr align='left' valign='top'>");
                foreach (DataColumn c in dt.Columns)
                {
                    sb.Append("<td align='left' valign='top'>");
                    // DateTime cells are printed as a short date without time, in the current
                    // culture's format, so 14:30 on a given day shows just that day.
                    if (r[c.ColumnName].GetType() == typeof(DateTime))
                    {
                        var input = DateTime.Parse(r[c.ColumnName].ToString());
                        //withou time
                        sb.Append(input.ToShortDateString());
                    }
                    else
                    {
                        // Other values are appended through their ToString, so a DBNull cell stays
                        // empty.
                        sb.Append(r[c.ColumnName]);
                    }
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</table>");

            String sTable = sb.ToString();
			
			body = body.Replace("###TABELLE###", sTable);
			return body;
        }

		/// <summary>
		/// Fills cbVordefiniert with the fixed entry texts; the first one is the default selection,
		/// and each text is both the key used in btnShowMail_Click and the VordefiniertName saved
		/// with the task. Items.Add appends, so it runs only once, from the constructor.
		/// </summary>
		private void loadPredefinedStatements()
        {
            // Text zu SQL-Abfrage
            var lsAbrufe = new List<String>();
            lsAbrufe.Add("Arbeitsberichte - Fällig in den nächsten 7 Tagen");
            lsAbrufe.Add("Arbeitsberichte - Fällig in den nächsten 14 Tagen");
            lsAbrufe.Add("Arbeitsberichte - Fällig in den nächsten 30 Tagen");
            lsAbrufe.Add("Buchungen - überschrittene Buchungen");
            lsAbrufe.Add("Buchungen - bald überschrittene Buchungen");
            lsAbrufe.Add("Personal - Geburtstage in den nächsten 7 Tagen");
            lsAbrufe.Add("Personal - Geburtstage in den nächsten 14 Tagen");
            lsAbrufe.Add("Personal - Geburtstage in den nächsten 30 Tagen");
            lsAbrufe.Add("Personal - Lehrgänge in den nächsten 7 Tagen");
            lsAbrufe.Add("Personal - Lehrgänge in den nächsten 14 Tagen");
            lsAbrufe.Add("Personal - Lehrgänge in den nächsten 30 Tagen");
            lsAbrufe.Add("Personal - Qualifikationen in den nächsten 7 Tagen");
            lsAbrufe.Add("Personal - Qualifikationen in den nächsten 14 Tagen");
            lsAbrufe.Add("Personal - Qualifikationen in den nächsten 30 Tagen");
            lsAbrufe.Add("Prüfungen - Alle");
            lsAbrufe.Add("Prüfungen - Nur überfällige");
            lsAbrufe.Add("Prüfungen - Nur anstehende");

            foreach (string sAbruf in lsAbrufe)
            {
                cbVordefiniert.Items.Add(sAbruf);
            }
        }

	    /// <summary>
	    /// Opens the user picker with the current task ID and recipient IDs; only on OK are the
	    /// returned IDs kept and the displayed names rebuilt the same way loadData builds them.
	    /// </summary>
	    private void btnSelectEmpfaenger_Click(object sender, EventArgs e)
	    {
            //Benutzerauswahl öffnen
            var frmBenutzeranswahl = new BenutzerAuswaehlen();
            // Übergabe des Task-ID
	        frmBenutzeranswahl.iTaskID = this._iID;
            // EmpfaengerIDs auf Form übertragen
	        frmBenutzeranswahl.sBenutzerIDs = this._sEmpfaengerIDs;
	        if (frmBenutzeranswahl.ShowDialog() == DialogResult.OK)
	        {
	            _sEmpfaengerIDs = frmBenutzeranswahl.sBenutzerIDs;
                // konvertiere sEmpfängeIDs in Benutzernamen zusammen
	            string[] arEmpfaenger = _sEmpfaengerIDs.Split(';');
                String EmpfaengerName = "";
	            DataTable dtBenutzer = Automation.getBenutzer(true);
                foreach (String sID in arEmpfaenger)
	            {
	                if (!String.IsNullOrEmpty(sID))
	                {
	                    DataRow[] drSelected = dtBenutzer.Select("ID = " + sID);
	                    if (drSelected != null)
	                    {
	                        if (drSelected.Length > 0)
	                        {
	                            DataRow dr = drSelected[0];
	                            EmpfaengerName += dr["Vorname"] + " " + dr["Nachname"] + "; ";
	                        }
	                    }

	                }
	            }
	            // Setting this text fires textChanged, so the OK button state follows the new
	            // recipients.
	            txtEmpfaenger.Text = EmpfaengerName;
	        }
	    }

	    /// <summary>
	    /// rbEigene and rbVordefiniert are exclusive, so switching fires both handlers; each one
	    /// alone sets the mode flag, editor, analyse button and combo box to the same consistent
	    /// state.
	    /// </summary>
	    private void rbEigene_CheckedChanged(object sender, EventArgs e)
	    {
            if (!rbEigene.Checked)
            {
                _bVordefiniert = true;
                teditDatenabfrage.Enabled = false;
                btnAnalyseDatenabfrage.Enabled = false;
                cbVordefiniert.Enabled = true;
                // Re-selects the stored predefined name, or the first entry when none is stored,
                // as for a new task.
                if (String.IsNullOrEmpty(sVorderfiniertName))
                   cbVordefiniert.SelectedIndex = 0;   
                else
                    cbVordefiniert.Text = sVorderfiniertName;
            }
            else
            {
                _bVordefiniert = false;
                teditDatenabfrage.Enabled = true;
                btnAnalyseDatenabfrage.Enabled = true;
                cbVordefiniert.Enabled = false;
                // Index -1 clears the selection, so the combo text becomes empty and textChanged
                // no longer counts a predefined query.
                cbVordefiniert.SelectedIndex = -1;
            }
	    }

	    /// <summary>
	    /// Mirror of rbEigene_CheckedChanged keyed on the other button; either handler on its own
	    /// produces the same control state.
	    /// </summary>
	    private void rbVordefiniert_CheckedChanged(object sender, EventArgs e)
	    {
	        if (rbVordefiniert.Checked)
	        {
                _bVordefiniert = true;
                teditDatenabfrage.Enabled = false;
                btnAnalyseDatenabfrage.Enabled = false;
                cbVordefiniert.Enabled = true;
                if (String.IsNullOrEmpty(sVorderfiniertName))
                    cbVordefiniert.SelectedIndex = 0;
                else
                    cbVordefiniert.Text = sVorderfiniertName;
	        }
	        else
	        {
                _bVordefiniert = false;
                teditDatenabfrage.Enabled = true;
                btnAnalyseDatenabfrage.Enabled = true;
                cbVordefiniert.Enabled = false;
                cbVordefiniert.SelectedIndex = -1;
	        }
	    }

	    /// <summary>
	    /// OK needs a name, at least one recipient name and either non-empty SQL text or a
	    /// predefined entry in predefined mode; the preview needs only the query part. A name and
	    /// SQL without recipients leaves OK disabled but the preview enabled.
	    /// </summary>
	    private void textChanged(object sender, EventArgs e)
	    {
	        if (!String.IsNullOrEmpty(this.txtName.Text) &&
	            !String.IsNullOrEmpty(txtEmpfaenger.Text) &&
	            (!String.IsNullOrEmpty(teditDatenabfrage.Text) ||
	             (rbVordefiniert.Checked && !String.IsNullOrEmpty(cbVordefiniert.Text))))
	        {
                btnOK.Enabled = true;
                btnShowMail.Enabled = true;
	        }
	        else
	        {
                btnOK.Enabled = false;
                if ((!String.IsNullOrEmpty(teditDatenabfrage.Text)) ||
                     (rbVordefiniert.Checked && !String.IsNullOrEmpty(cbVordefiniert.Text)))
                {
                    btnShowMail.Enabled = true;
                }
                else
                {
                    btnShowMail.Enabled = false;
                }
            }
	    }


	    #endregion

	    /// <summary>
	    /// Disposes the designer container's components when disposing is true; the controls on the
	    /// form are released by base.Dispose.
	    /// </summary>
	    protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows-Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StatementNeuBearbeiten));
			this.txtErgebnisDatenabfrage = new System.Windows.Forms.TextBox();
			this.btnAnalyseDatenabfrage = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBetreff = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblBezeichnung = new System.Windows.Forms.Label();
			this.teditDatenabfrage = new ICSharpCode.TextEditor.TextEditorControl();
			this.label4 = new System.Windows.Forms.Label();
			this.txtEmpfaenger = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.rbMinute = new System.Windows.Forms.RadioButton();
			this.rbStunde = new System.Windows.Forms.RadioButton();
			this.rbTag = new System.Windows.Forms.RadioButton();
			this.rbMonat = new System.Windows.Forms.RadioButton();
			this.rbMontag = new System.Windows.Forms.RadioButton();
			this.rbDienstag = new System.Windows.Forms.RadioButton();
			this.rbMittwoch = new System.Windows.Forms.RadioButton();
			this.rbDonnerstag = new System.Windows.Forms.RadioButton();
			this.rbFreitag = new System.Windows.Forms.RadioButton();
			this.rbSamstag = new System.Windows.Forms.RadioButton();
			this.rbSonntag = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.numStunde = new System.Windows.Forms.NumericUpDown();
			this.numMinute = new System.Windows.Forms.NumericUpDown();
			this.rbJahr = new System.Windows.Forms.RadioButton();
			this.numMinutenIntervall = new System.Windows.Forms.NumericUpDown();
			this.rbMinutenIntervall = new System.Windows.Forms.RadioButton();
			this.btnShowMail = new System.Windows.Forms.Button();
			this.btnSelectEmpfaenger = new System.Windows.Forms.Button();
			this.rbEigene = new System.Windows.Forms.RadioButton();
			this.rbVordefiniert = new System.Windows.Forms.RadioButton();
			this.cbVordefiniert = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbLLGesamt = new System.Windows.Forms.CheckBox();
			this.hdfParamFeld = new ZenraVo.CTR.HuDatenfeldDyn();
			this.hdfParamName = new ZenraVo.CTR.HuDatenfeldDyn();
			this.hdfBericht = new ZenraVo.CTR.HuDatenfeldDyn();
			((System.ComponentModel.ISupportInitialize)(this.numStunde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutenIntervall)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtErgebnisDatenabfrage
			// 
			this.txtErgebnisDatenabfrage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right)));
			this.txtErgebnisDatenabfrage.Location = new System.Drawing.Point(85, 413);
			this.txtErgebnisDatenabfrage.MaxLength = 150;
			this.txtErgebnisDatenabfrage.Multiline = true;
			this.txtErgebnisDatenabfrage.Name = "txtErgebnisDatenabfrage";
			this.txtErgebnisDatenabfrage.ReadOnly = true;
			this.txtErgebnisDatenabfrage.Size = new System.Drawing.Size(780, 35);
			this.txtErgebnisDatenabfrage.TabIndex = 27;
			// 
			// btnAnalyseDatenabfrage
			// 
			this.btnAnalyseDatenabfrage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnalyseDatenabfrage.Location = new System.Drawing.Point(871, 413);
			this.btnAnalyseDatenabfrage.Name = "btnAnalyseDatenabfrage";
			this.btnAnalyseDatenabfrage.Size = new System.Drawing.Size(75, 35);
			this.btnAnalyseDatenabfrage.TabIndex = 6;
			this.btnAnalyseDatenabfrage.Text = "Analysieren";
			this.btnAnalyseDatenabfrage.UseVisualStyleBackColor = true;
			this.btnAnalyseDatenabfrage.Click += new System.EventHandler(this.btnAnalyseDatenabfrage_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Betreff";
			// 
			// txtBetreff
			// 
			this.txtBetreff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBetreff.Location = new System.Drawing.Point(85, 37);
			this.txtBetreff.MaxLength = 500;
			this.txtBetreff.Name = "txtBetreff";
			this.txtBetreff.Size = new System.Drawing.Size(861, 20);
			this.txtBetreff.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 248);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 24;
			this.label1.Text = "Datenabfrage";
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAbbrechen.Location = new System.Drawing.Point(871, 606);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
			this.btnAbbrechen.TabIndex = 8;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(790, 606);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(85, 11);
			this.txtName.MaxLength = 150;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(861, 20);
			this.txtName.TabIndex = 0;
			this.txtName.TextChanged += new System.EventHandler(this.textChanged);
			// 
			// lblBezeichnung
			// 
			this.lblBezeichnung.AutoSize = true;
			this.lblBezeichnung.Location = new System.Drawing.Point(9, 14);
			this.lblBezeichnung.Name = "lblBezeichnung";
			this.lblBezeichnung.Size = new System.Drawing.Size(35, 13);
			this.lblBezeichnung.TabIndex = 18;
			this.lblBezeichnung.Text = "Name";
			// 
			// teditDatenabfrage
			// 
			this.teditDatenabfrage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right)));
			this.teditDatenabfrage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.teditDatenabfrage.IsReadOnly = false;
			this.teditDatenabfrage.Location = new System.Drawing.Point(85, 248);
			this.teditDatenabfrage.Name = "teditDatenabfrage";
			this.teditDatenabfrage.ShowEOLMarkers = true;
			this.teditDatenabfrage.ShowLineNumbers = false;
			this.teditDatenabfrage.ShowSpaces = true;
			this.teditDatenabfrage.ShowTabs = true;
			this.teditDatenabfrage.Size = new System.Drawing.Size(861, 159);
			this.teditDatenabfrage.TabIndex = 5;
			this.teditDatenabfrage.TextChanged += new System.EventHandler(this.textChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 70);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 13);
			this.label4.TabIndex = 33;
			this.label4.Text = "Empfänger";
			// 
			// txtEmpfaenger
			// 
			this.txtEmpfaenger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
								| System.Windows.Forms.AnchorStyles.Right)));
			this.txtEmpfaenger.Location = new System.Drawing.Point(85, 67);
			this.txtEmpfaenger.MaxLength = 500;
			this.txtEmpfaenger.Name = "txtEmpfaenger";
			this.txtEmpfaenger.ReadOnly = true;
			this.txtEmpfaenger.Size = new System.Drawing.Size(780, 20);
			this.txtEmpfaenger.TabIndex = 2;
			this.txtEmpfaenger.TextChanged += new System.EventHandler(this.textChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 467);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 13);
			this.label5.TabIndex = 35;
			this.label5.Text = "Intervall";
			// 
			// rbMinute
			// 
			this.rbMinute.AutoSize = true;
			this.rbMinute.Location = new System.Drawing.Point(88, 467);
			this.rbMinute.Name = "rbMinute";
			this.rbMinute.Size = new System.Drawing.Size(105, 17);
			this.rbMinute.TabIndex = 36;
			this.rbMinute.Text = "jede volle Minute";
			this.rbMinute.UseVisualStyleBackColor = true;
			this.rbMinute.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbStunde
			// 
			this.rbStunde.AutoSize = true;
			this.rbStunde.Location = new System.Drawing.Point(88, 490);
			this.rbStunde.Name = "rbStunde";
			this.rbStunde.Size = new System.Drawing.Size(107, 17);
			this.rbStunde.TabIndex = 37;
			this.rbStunde.Text = "jede volle Stunde";
			this.rbStunde.UseVisualStyleBackColor = true;
			this.rbStunde.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbTag
			// 
			this.rbTag.AutoSize = true;
			this.rbTag.Location = new System.Drawing.Point(88, 513);
			this.rbTag.Name = "rbTag";
			this.rbTag.Size = new System.Drawing.Size(134, 17);
			this.rbTag.TabIndex = 38;
			this.rbTag.Text = "jeden Tag um 0:00 Uhr";
			this.rbTag.UseVisualStyleBackColor = true;
			this.rbTag.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbMonat
			// 
			this.rbMonat.AutoSize = true;
			this.rbMonat.Location = new System.Drawing.Point(88, 536);
			this.rbMonat.Name = "rbMonat";
			this.rbMonat.Size = new System.Drawing.Size(179, 17);
			this.rbMonat.TabIndex = 39;
			this.rbMonat.Text = "jeden Monatsersten um 0:00 Uhr";
			this.rbMonat.UseVisualStyleBackColor = true;
			this.rbMonat.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbMontag
			// 
			this.rbMontag.AutoSize = true;
			this.rbMontag.Location = new System.Drawing.Point(321, 465);
			this.rbMontag.Name = "rbMontag";
			this.rbMontag.Size = new System.Drawing.Size(90, 17);
			this.rbMontag.TabIndex = 40;
			this.rbMontag.Text = "jeden Montag";
			this.rbMontag.UseVisualStyleBackColor = true;
			this.rbMontag.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbDienstag
			// 
			this.rbDienstag.AutoSize = true;
			this.rbDienstag.Location = new System.Drawing.Point(321, 490);
			this.rbDienstag.Name = "rbDienstag";
			this.rbDienstag.Size = new System.Drawing.Size(96, 17);
			this.rbDienstag.TabIndex = 41;
			this.rbDienstag.Text = "jeden Dienstag";
			this.rbDienstag.UseVisualStyleBackColor = true;
			this.rbDienstag.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbMittwoch
			// 
			this.rbMittwoch.AutoSize = true;
			this.rbMittwoch.Location = new System.Drawing.Point(321, 513);
			this.rbMittwoch.Name = "rbMittwoch";
			this.rbMittwoch.Size = new System.Drawing.Size(97, 17);
			this.rbMittwoch.TabIndex = 42;
			this.rbMittwoch.Text = "jeden Mittwoch";
			this.rbMittwoch.UseVisualStyleBackColor = true;
			this.rbMittwoch.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbDonnerstag
			// 
			this.rbDonnerstag.AutoSize = true;
			this.rbDonnerstag.Location = new System.Drawing.Point(321, 536);
			this.rbDonnerstag.Name = "rbDonnerstag";
			this.rbDonnerstag.Size = new System.Drawing.Size(109, 17);
			this.rbDonnerstag.TabIndex = 43;
			this.rbDonnerstag.Text = "jeden Donnerstag";
			this.rbDonnerstag.UseVisualStyleBackColor = true;
			this.rbDonnerstag.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbFreitag
			// 
			this.rbFreitag.AutoSize = true;
			this.rbFreitag.Location = new System.Drawing.Point(321, 561);
			this.rbFreitag.Name = "rbFreitag";
			this.rbFreitag.Size = new System.Drawing.Size(86, 17);
			this.rbFreitag.TabIndex = 44;
			this.rbFreitag.Text = "jeden Freitag";
			this.rbFreitag.UseVisualStyleBackColor = true;
			this.rbFreitag.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbSamstag
			// 
			this.rbSamstag.AutoSize = true;
			this.rbSamstag.Location = new System.Drawing.Point(321, 584);
			this.rbSamstag.Name = "rbSamstag";
			this.rbSamstag.Size = new System.Drawing.Size(95, 17);
			this.rbSamstag.TabIndex = 45;
			this.rbSamstag.Text = "jeden Samstag";
			this.rbSamstag.UseVisualStyleBackColor = true;
			this.rbSamstag.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbSonntag
			// 
			this.rbSonntag.AutoSize = true;
			this.rbSonntag.Location = new System.Drawing.Point(321, 607);
			this.rbSonntag.Name = "rbSonntag";
			this.rbSonntag.Size = new System.Drawing.Size(94, 17);
			this.rbSonntag.TabIndex = 46;
			this.rbSonntag.Text = "jeden Sonntag";
			this.rbSonntag.UseVisualStyleBackColor = true;
			this.rbSonntag.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(454, 471);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 13);
			this.label6.TabIndex = 47;
			this.label6.Text = "Uhrzeit";
			// 
			// numStunde
			// 
			this.numStunde.Enabled = false;
			this.numStunde.Location = new System.Drawing.Point(500, 469);
			this.numStunde.Maximum = new decimal(new int[] {
				23,
				0,
				0,
				0});
			this.numStunde.Name = "numStunde";
			this.numStunde.Size = new System.Drawing.Size(51, 20);
			this.numStunde.TabIndex = 48;
			// 
			// numMinute
			// 
			this.numMinute.Enabled = false;
			this.numMinute.Location = new System.Drawing.Point(557, 469);
			this.numMinute.Maximum = new decimal(new int[] {
				59,
				0,
				0,
				0});
			this.numMinute.Name = "numMinute";
			this.numMinute.Size = new System.Drawing.Size(51, 20);
			this.numMinute.TabIndex = 49;
			// 
			// rbJahr
			// 
			this.rbJahr.AutoSize = true;
			this.rbJahr.Location = new System.Drawing.Point(88, 559);
			this.rbJahr.Name = "rbJahr";
			this.rbJahr.Size = new System.Drawing.Size(179, 17);
			this.rbJahr.TabIndex = 50;
			this.rbJahr.Text = "jeden Jahresanfang um 0:00 Uhr";
			this.rbJahr.UseVisualStyleBackColor = true;
			this.rbJahr.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// numMinutenIntervall
			// 
			this.numMinutenIntervall.Enabled = false;
			this.numMinutenIntervall.Location = new System.Drawing.Point(184, 582);
			this.numMinutenIntervall.Maximum = new decimal(new int[] {
				1000000,
				0,
				0,
				0});
			this.numMinutenIntervall.Name = "numMinutenIntervall";
			this.numMinutenIntervall.Size = new System.Drawing.Size(68, 20);
			this.numMinutenIntervall.TabIndex = 52;
			// 
			// rbMinutenIntervall
			// 
			this.rbMinutenIntervall.AutoSize = true;
			this.rbMinutenIntervall.Location = new System.Drawing.Point(88, 582);
			this.rbMinutenIntervall.Name = "rbMinutenIntervall";
			this.rbMinutenIntervall.Size = new System.Drawing.Size(94, 17);
			this.rbMinutenIntervall.TabIndex = 54;
			this.rbMinutenIntervall.Text = "alle ... Minuten";
			this.rbMinutenIntervall.UseVisualStyleBackColor = true;
			this.rbMinutenIntervall.CheckedChanged += new System.EventHandler(this.rbMinutenIntervall_CheckedChanged);
			// 
			// btnShowMail
			// 
			this.btnShowMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowMail.Location = new System.Drawing.Point(790, 580);
			this.btnShowMail.Name = "btnShowMail";
			this.btnShowMail.Size = new System.Drawing.Size(156, 24);
			this.btnShowMail.TabIndex = 55;
			this.btnShowMail.Text = "Beispiel EMail anzeigen";
			this.btnShowMail.UseVisualStyleBackColor = true;
			this.btnShowMail.Click += new System.EventHandler(this.btnShowMail_Click);
			// 
			// btnSelectEmpfaenger
			// 
			this.btnSelectEmpfaenger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectEmpfaenger.Location = new System.Drawing.Point(871, 64);
			this.btnSelectEmpfaenger.Name = "btnSelectEmpfaenger";
			this.btnSelectEmpfaenger.Size = new System.Drawing.Size(75, 25);
			this.btnSelectEmpfaenger.TabIndex = 56;
			this.btnSelectEmpfaenger.Text = "Auswählen";
			this.btnSelectEmpfaenger.UseVisualStyleBackColor = true;
			this.btnSelectEmpfaenger.Click += new System.EventHandler(this.btnSelectEmpfaenger_Click);
			// 
			// rbEigene
			// 
			this.rbEigene.AutoSize = true;
			this.rbEigene.Checked = true;
			this.rbEigene.Location = new System.Drawing.Point(13, 21);
			this.rbEigene.Name = "rbEigene";
			this.rbEigene.Size = new System.Drawing.Size(97, 17);
			this.rbEigene.TabIndex = 58;
			this.rbEigene.TabStop = true;
			this.rbEigene.Text = "eigene Abfrage";
			this.rbEigene.UseVisualStyleBackColor = true;
			this.rbEigene.CheckedChanged += new System.EventHandler(this.rbEigene_CheckedChanged);
			// 
			// rbVordefiniert
			// 
			this.rbVordefiniert.AutoSize = true;
			this.rbVordefiniert.Location = new System.Drawing.Point(134, 21);
			this.rbVordefiniert.Name = "rbVordefiniert";
			this.rbVordefiniert.Size = new System.Drawing.Size(123, 17);
			this.rbVordefiniert.TabIndex = 59;
			this.rbVordefiniert.Text = "vordefinierte Abfrage";
			this.rbVordefiniert.UseVisualStyleBackColor = true;
			this.rbVordefiniert.CheckedChanged += new System.EventHandler(this.rbVordefiniert_CheckedChanged);
			// 
			// cbVordefiniert
			// 
			this.cbVordefiniert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVordefiniert.Enabled = false;
			this.cbVordefiniert.FormattingEnabled = true;
			this.cbVordefiniert.Location = new System.Drawing.Point(263, 17);
			this.cbVordefiniert.Name = "cbVordefiniert";
			this.cbVordefiniert.Size = new System.Drawing.Size(586, 21);
			this.cbVordefiniert.TabIndex = 60;
			this.cbVordefiniert.TextChanged += new System.EventHandler(this.textChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbVordefiniert);
			this.groupBox1.Controls.Add(this.cbVordefiniert);
			this.groupBox1.Controls.Add(this.rbEigene);
			this.groupBox1.Location = new System.Drawing.Point(85, 93);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(861, 52);
			this.groupBox1.TabIndex = 61;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Art";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.cbLLGesamt);
			this.groupBox2.Controls.Add(this.hdfParamFeld);
			this.groupBox2.Controls.Add(this.hdfParamName);
			this.groupBox2.Controls.Add(this.hdfBericht);
			this.groupBox2.Location = new System.Drawing.Point(85, 151);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(861, 87);
			this.groupBox2.TabIndex = 62;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "PDF Bericht";
			// 
			// cbLLGesamt
			// 
			this.cbLLGesamt.AutoSize = true;
			this.cbLLGesamt.Location = new System.Drawing.Point(415, 27);
			this.cbLLGesamt.Name = "cbLLGesamt";
			this.cbLLGesamt.Size = new System.Drawing.Size(94, 17);
			this.cbLLGesamt.TabIndex = 63;
			this.cbLLGesamt.Text = "Gesamtbericht";
			this.cbLLGesamt.UseVisualStyleBackColor = true;
			// 
			// hdfParamFeld
			// 
			this.hdfParamFeld.Anzahl_Zeilen = 1;
			this.hdfParamFeld.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.hdfParamFeld.AuswahlBoxSQL = null;
			this.hdfParamFeld.AuswahlBoxSQLSpalteID = null;
			this.hdfParamFeld.AuswahlBoxSQLSpaltenVisible = null;
			this.hdfParamFeld.AuswahlBoxSQLSpalteVALUE = null;
			this.hdfParamFeld.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nein;
			this.hdfParamFeld.BackColor = System.Drawing.Color.WhiteSmoke;
			this.hdfParamFeld.Berechtigt = true;
			this.hdfParamFeld.Bezeichnung = "Parameterfeld";
			this.hdfParamFeld.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.hdfParamFeld.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.hdfParamFeld.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
			this.hdfParamFeld.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
			this.hdfParamFeld.DatenTyp = "VARCHAR";
			this.hdfParamFeld.Default = null;
			this.hdfParamFeld.Editierbar = true;
			this.hdfParamFeld.FeldDefinitionID = 0;
			this.hdfParamFeld.Location = new System.Drawing.Point(415, 50);
			this.hdfParamFeld.Maskiert = false;
			this.hdfParamFeld.MaximaleBreite = false;
			this.hdfParamFeld.MaxLength = 450;
			this.hdfParamFeld.Name = "hdfParamFeld";
			this.hdfParamFeld.Pflichtfeld = false;
			this.hdfParamFeld.Regel = null;
			this.hdfParamFeld.RegelToolTip = null;
			this.hdfParamFeld.Sichtbar = true;
			this.hdfParamFeld.Size = new System.Drawing.Size(392, 24);
			this.hdfParamFeld.Spaltenname = "";
			this.hdfParamFeld.TabIndex = 2;
			this.hdfParamFeld.Wert = null;
			this.hdfParamFeld.WertID = null;
			// 
			// hdfParamName
			// 
			this.hdfParamName.Anzahl_Zeilen = 1;
			this.hdfParamName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.hdfParamName.AuswahlBoxSQL = null;
			this.hdfParamName.AuswahlBoxSQLSpalteID = null;
			this.hdfParamName.AuswahlBoxSQLSpaltenVisible = null;
			this.hdfParamName.AuswahlBoxSQLSpalteVALUE = null;
			this.hdfParamName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nein;
			this.hdfParamName.BackColor = System.Drawing.Color.WhiteSmoke;
			this.hdfParamName.Berechtigt = true;
			this.hdfParamName.Bezeichnung = "Parametername";
			this.hdfParamName.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.hdfParamName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.hdfParamName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
			this.hdfParamName.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
			this.hdfParamName.DatenTyp = "VARCHAR";
			this.hdfParamName.Default = null;
			this.hdfParamName.Editierbar = true;
			this.hdfParamName.FeldDefinitionID = 0;
			this.hdfParamName.Location = new System.Drawing.Point(7, 50);
			this.hdfParamName.Maskiert = false;
			this.hdfParamName.MaximaleBreite = false;
			this.hdfParamName.MaxLength = 450;
			this.hdfParamName.Name = "hdfParamName";
			this.hdfParamName.Pflichtfeld = false;
			this.hdfParamName.Regel = null;
			this.hdfParamName.RegelToolTip = null;
			this.hdfParamName.Sichtbar = true;
			this.hdfParamName.Size = new System.Drawing.Size(392, 24);
			this.hdfParamName.Spaltenname = "";
			this.hdfParamName.TabIndex = 1;
			this.hdfParamName.Wert = null;
			this.hdfParamName.WertID = null;
			// 
			// hdfBericht
			// 
			this.hdfBericht.Anzahl_Zeilen = 1;
			this.hdfBericht.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.hdfBericht.AuswahlBoxSQL = "SELECT  ID, Name  FROM  MOD_BERICHTE_DATASETS";
			this.hdfBericht.AuswahlBoxSQLSpalteID = "ID";
			this.hdfBericht.AuswahlBoxSQLSpaltenVisible = new string[] {
				"Name"};
			this.hdfBericht.AuswahlBoxSQLSpalteVALUE = "Name";
			this.hdfBericht.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.UserControl;
			this.hdfBericht.BackColor = System.Drawing.Color.WhiteSmoke;
			this.hdfBericht.Berechtigt = true;
			this.hdfBericht.Bezeichnung = "LL Bericht";
			this.hdfBericht.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.hdfBericht.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.hdfBericht.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
			this.hdfBericht.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
			this.hdfBericht.DatenTyp = "VARCHAR";
			this.hdfBericht.Default = null;
			this.hdfBericht.Editierbar = true;
			this.hdfBericht.FeldDefinitionID = 0;
			this.hdfBericht.Location = new System.Drawing.Point(7, 20);
			this.hdfBericht.Maskiert = false;
			this.hdfBericht.MaximaleBreite = false;
			this.hdfBericht.MaxLength = 450;
			this.hdfBericht.Name = "hdfBericht";
			this.hdfBericht.Pflichtfeld = false;
			this.hdfBericht.Regel = null;
			this.hdfBericht.RegelToolTip = null;
			this.hdfBericht.Sichtbar = true;
			this.hdfBericht.Size = new System.Drawing.Size(392, 24);
			this.hdfBericht.Spaltenname = "";
			this.hdfBericht.TabIndex = 0;
			this.hdfBericht.Wert = null;
			this.hdfBericht.WertID = null;
			// 
			// StatementNeuBearbeiten
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(955, 637);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnSelectEmpfaenger);
			this.Controls.Add(this.btnShowMail);
			this.Controls.Add(this.rbMinutenIntervall);
			this.Controls.Add(this.numMinutenIntervall);
			this.Controls.Add(this.rbJahr);
			this.Controls.Add(this.numMinute);
			this.Controls.Add(this.rbMinute);
			this.Controls.Add(this.numStunde);
			this.Controls.Add(this.rbStunde);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtEmpfaenger);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.rbTag);
			this.Controls.Add(this.rbMonat);
			this.Controls.Add(this.rbSonntag);
			this.Controls.Add(this.rbMontag);
			this.Controls.Add(this.rbSamstag);
			this.Controls.Add(this.teditDatenabfrage);
			this.Controls.Add(this.rbDienstag);
			this.Controls.Add(this.txtErgebnisDatenabfrage);
			this.Controls.Add(this.rbFreitag);
			this.Controls.Add(this.btnAnalyseDatenabfrage);
			this.Controls.Add(this.rbMittwoch);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.rbDonnerstag);
			this.Controls.Add(this.txtBetreff);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblBezeichnung);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "StatementNeuBearbeiten";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TaskNeuBearbeiten";
			((System.ComponentModel.ISupportInitialize)(this.numStunde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutenIntervall)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
