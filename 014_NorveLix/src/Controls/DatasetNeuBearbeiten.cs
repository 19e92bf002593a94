/*
 * Lets the user create or edit a report dataset: its name, description and type, its list of named
 * SQL query tables, and a stored report layout file. The constructor sets the mode from the form
 * type and ID, then loadData fills the fields and loadTabellen fills the table list; both read
 * through the Berichte access class keyed by the shared _iID. Saving a new dataset obtains its ID,
 * which unlocks the table and layout buttons. The designer action writes the stored layout to a
 * temp file, runs each table query with typed parameters parsed from the statement and asked from
 * the user, opens the report designer on that data and can store the edited file back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NorveLix.BLL.Zugriff;

namespace NorveLix.Controls
{
    /// <summary>
    /// Formular für die Anzeige/Bearbeitung von Datasets
    /// </summary>
    public class DatasetNeuBearbeiten : System.Windows.Forms.Form
    {
        #region Variablen

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBeschreibung;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnAddTabelle;
        private System.Windows.Forms.ListView lvTabellen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripButton tsbtnEditTabelle;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteTabelle;
        /// <summary>
        /// ID of the dataset being edited; -1 until one is stored. It is set by the constructor in
        /// edit mode or by a save that inserts a new row. Every load, save and layout call is keyed
        /// by it, and values below 1 keep the table and layout buttons disabled.
        /// </summary>
        private int _iID = -1;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// Name as last loaded or saved. Saving looks up the Bericht entry by this name so it can
        /// be renamed when the user changes txtName.
        /// </summary>
        private string _sNameOld = "";
        private Label label4;
        private ComboBox cbTyp;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbtnClose;
        private ToolStripButton tsbtnSpeichern;
        /// <summary>
        /// The layout and table buttons below are only enabled once _iID refers to a stored
        /// dataset.
        /// </summary>
        private ToolStripButton tsbtnOpenDesigner;
        private ToolStripButton tsbtnImportLayout;
        private ToolStripButton tsbtnDeleteLayout;
        private ToolStripButton tsbtnLoadStandard;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktoren
        /// <summary>
        /// INIT
        /// </summary>
        public DatasetNeuBearbeiten(string sID, Global.Formtyp Typ)
        {
            // Controls must exist before the mode-specific settings below touch them.
            InitializeComponent();
            // In new mode _iID stays -1, so loadData reads nothing and the fields start empty.
            if (Typ == Global.Formtyp.Neu)
            {
                this.Text = "Bericht anlegen";
                txtName.Text = "";
                txtBeschreibung.Text = "";
            }
            else
            {
                this.Text = "Bericht bearbeiten";
                // int.Parse throws a FormatException if sID is not a whole number, so edit mode
                // needs a numeric ID.
                _iID = int.Parse(sID);
            }

            // Replaces the designer's fixed entries with the names of the ReportTyp enum values,
            // so the combo always matches the enum.
            cbTyp.Items.Clear();
            foreach(object oType in Enum.GetValues(typeof(Global.ReportTyp)))
            {
                cbTyp.Items.Add(oType.ToString());
            }

            // No stored dataset yet: the type can be chosen and defaults to the first enum name.
            // Tables and layouts need an ID to attach to, so their buttons stay off until the
            // first save.
            if (_iID < 1)
            {
                cbTyp.Enabled = true;
                cbTyp.SelectedIndex = 0;
                tsbtnImportLayout.Enabled = false;
                tsbtnOpenDesigner.Enabled = false;
                tsbtnDeleteLayout.Enabled = false;
                tsbtnAddTabelle.Enabled = false;
                tsbtnLoadStandard.Enabled = false;
            }
            else
            {
                // Once a dataset exists, its type is fixed and only shown; loadData sets the combo
                // text from the stored row.
                cbTyp.Enabled = false;
                tsbtnImportLayout.Enabled = true;
                tsbtnOpenDesigner.Enabled = true;
                tsbtnDeleteLayout.Enabled = true;
                tsbtnAddTabelle.Enabled = true;
                tsbtnLoadStandard.Enabled = true;
            }

            // Runs after the combo is filled, so cbTyp.Text can match one of the enum names.
            loadData();
            loadTabellen();
        }
        #endregion
        #region Events
        
        private void tsbtnAddTabelle_Click(object sender, EventArgs e)
        {
            // A new table is created for this dataset's ID; the list is reloaded after the modal
            // dialog closes so it shows the result.
            TabelleNeuBearbeiten frm = new TabelleNeuBearbeiten(_iID.ToString(), null, Global.Formtyp.Neu);
            frm.ShowDialog();
            loadTabellen();
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Fills name, description and type from the first row returned for _iID and records the
        /// name in _sNameOld. With no ID, a null table or no rows, the fields keep their current
        /// values.
        /// </summary>
        public void loadData()
        {
            if (_iID > -1)
            {
                DataTable dtDataset = NorveLix.BLL.Zugriff.Berichte.GetDatasetByID(_iID);
                if (dtDataset != null)
                {
                    if (dtDataset.Rows.Count > 0)
                    {
                        DataRow dr = dtDataset.Rows[0];
                        txtName.Text = dr["Name"].ToString();
                        _sNameOld = dr["Name"].ToString();
                        txtBeschreibung.Text = dr["Beschreibung"].ToString();
                        cbTyp.Text = dr["Typ"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the table list for _iID, keeping each row's ID in the item's Tag for the edit
        /// and delete handlers. It also switches "Standard laden" on only for a stored dataset that
        /// has no tables yet, and off as soon as any table exists.
        /// </summary>
        public void loadTabellen()
        {
            lvTabellen.Items.Clear();
            DataTable dtTabellen = NorveLix.BLL.Zugriff.Berichte.GetTabellen(_iID);
            if (dtTabellen != null)
            {
                if (dtTabellen.Rows.Count > 0)
                {
                    // Standard tables are only offered for an empty dataset; once any table exists
                    // the button is disabled.
                    tsbtnLoadStandard.Enabled = false;
                }
                else
                {
                    // An empty list for an unsaved dataset (_iID -1) must not enable the button.
                    if (_iID > 0)
                        tsbtnLoadStandard.Enabled = true;
                }
                List<ListViewItem> listItems = new List<ListViewItem>();
                
                // BeginUpdate/EndUpdate together with a single AddRange avoid a redraw for each
                // row.
                lvTabellen.BeginUpdate();
                
                foreach (DataRow dr in dtTabellen.Rows)
                {
                    string sID = dr["ID"].ToString();
                    string sName = dr["NAME"].ToString();
                    string sBeschreibung = dr["BESCHREIBUNG"].ToString();

                    ListViewItem lvItem = new ListViewItem(sName);
                    lvItem.SubItems.Add(sBeschreibung);
                    lvItem.Tag = sID;
                    listItems.Add(lvItem);
                }
                lvTabellen.Items.AddRange(listItems.ToArray());

                lvTabellen.EndUpdate();
            }
            // Applied even when the query returned null. A width of -2 makes WinForms size the
            // column to its header, and for the last column that stretches it over the remaining
            // width.
            lvTabellen.Columns[0].Width = 250;
            lvTabellen.Columns[1].Width = -2;
        }

        private void tsbtnEditTabelle_Click(object sender, EventArgs e)
        {
            if (lvTabellen.SelectedItems.Count > 0)
            {
                // The Tag holds the table ID as a string, set by loadTabellen.
                int iID = int.Parse(lvTabellen.SelectedItems[0].Tag.ToString());

                // Both the parent dataset ID and the selected table's ID are passed; the list is
                // reloaded afterwards to show changes.
                TabelleNeuBearbeiten frm = new TabelleNeuBearbeiten(_iID.ToString(), iID.ToString(), Global.Formtyp.Bearbeiten);
                frm.ShowDialog();
                loadTabellen();
            }
        }

        private void tsbtnDeleteTabelle_Click(object sender, EventArgs e)
        {
            if (lvTabellen.SelectedItems.Count > 0)
            {
                // The delete runs at once without a confirmation prompt, then the list is rebuilt.
                int iID = int.Parse(lvTabellen.SelectedItems[0].Tag.ToString());

                NorveLix.BLL.Zugriff.Berichte.DeleteTabelle(iID);
                loadTabellen();
            }
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the full designer round trip: temp file from the stored layout, data from every
        /// table query, the designer, then an optional import of the edited file.
        /// </summary>
        private void tsbtnOpenDesigner_Click(object sender, EventArgs e)
        {
            // DoEvents lets the wait form paint before the following database and file work blocks
            // the UI thread.
            Global.frmWait.Show();
            System.Windows.Forms.Application.DoEvents();

            // The temp file name is built from type and name, with spaces in the name turned into
            // underscores. For example, type "Inventar" and name "Monat Liste" give
            // "Inventar_Monat_Liste.lst" in the user's temp folder.
            string sFilename = cbTyp.Text + "_" + txtName.Text.Replace(" ", "_") + ".lst";
            string sOutputPath = System.IO.Path.GetTempPath();
            string sFilenameComplete = System.IO.Path.Combine(sOutputPath, sFilename);

            try
            {
                // Removes a leftover file from an earlier run so the designer does not start from
                // stale content; a failed delete is ignored.
                if (System.IO.File.Exists(sFilenameComplete))
                    System.IO.File.Delete(sFilenameComplete);

            }
            catch (Exception)
            {
                
           
            }

            
            // DataTable abrufen
            DataTable dtLayout = NorveLix.BLL.Zugriff.Berichte.GetLayoutByID(_iID);
            // When no layout row exists, no file is written here, and the designer is given a path
            // that does not exist.
            if (dtLayout != null)
            {
                if (dtLayout.Rows.Count > 0)
                {
                    DataRow drReport = dtLayout.Rows[0];
                    // DateiInhalt in TEmp-Dtaei schreiben

                    try
                    {
                        // A DBNull layout column leaves the array empty, which writes a zero-byte
                        // file.
                        byte[] bytes = new byte[] { };
                        if (!(drReport["Bericht"] == System.DBNull.Value))
                            bytes = (byte[])drReport["Bericht"];

                        int numBytes = bytes.Length;

                        System.IO.FileStream newFile =
              new System.IO.FileStream(sFilenameComplete, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);

                        // Ein BinaryWriter-Objekt erstellen
                        System.IO.BinaryWriter bw = new System.IO.BinaryWriter(newFile);
                        // arquivo binário
                        bw.Write(bytes, 0, numBytes);
                        newFile.Close();

                 
                    }
                    catch (Exception)
                    {
                      
                    }

                }
            }
            // Hidden before the parameter dialogs below, so they are not covered by the wait form.
            Global.frmWait.Hide();
            System.Windows.Forms.Application.DoEvents();

            // Collects one DataTable per configured table, named after the table, as the
            // designer's data source.
            DataSet dsReport = new DataSet();
            Hashtable htColumns = new Hashtable();

            // Queries are read fresh from the database on each designer run.
            DataTable dtTabellen = NorveLix.BLL.Zugriff.Berichte.GetTabellen(_iID);
            if (dtTabellen != null && dtTabellen.Rows.Count > 0)
            {
                // Parameter values collected in this run, shared across all tables so a name is
                // asked for only once even if several queries use it.
                Hashtable htParameters = new Hashtable();
                foreach (DataRow dr in dtTabellen.Rows)
                {
                    string sID = dr["ID"].ToString();
                    string sName = dr["NAME"].ToString();
                    string sValue = dr["WERT"].ToString();

                    Dictionary<string, SqlDbType> dicParameter = null;
                    // Only statements with "@" are parsed. The parser rewrites sValue through ref,
                    // appending ";" and turning typed tokens such as "@INT:Nr" into "@Nr", and
                    // returns the names with their SQL types.
                    if (sValue.Contains("@"))
                    {
                        dicParameter = this.GetStatementWithParameter(ref sValue);
                    }

                    Dictionary<string, object> dicParameterValues = new Dictionary<string, object>();
                    // Names already answered for an earlier table are left out, so the dialog only
                    // asks for new ones.
                    if (dicParameter != null && !dicParameter.Count.Equals(0))
                    {
                        Dictionary<string, SqlDbType> dicParam = new Dictionary<string, SqlDbType>();
                        foreach (string sParam in dicParameter.Keys)
                        {
                            if (!htParameters.ContainsKey(sParam))
                            {
                                dicParam.Add(sParam, dicParameter[sParam]);
                            }
                        }
                        if (dicParam.Count > 0)
                        {
                            ParameterEingeben frmPara = new ParameterEingeben(dicParam, sName, htParameters);
                            // On cancel, dicParameterValues stays empty and the names are filled
                            // in later from htParameters.
                            if (frmPara.ShowDialog() == DialogResult.OK)
                            {
                                dicParameterValues = frmPara.dicParameterValues;
                                // Parameter ergänzen
                                foreach (string sParam in dicParameterValues.Keys)
                                {
                                    // The first value entered for a name is kept for all later
                                    // tables.
                                    if (!htParameters.ContainsKey(sParam))
                                        htParameters.Add(sParam, dicParameterValues[sParam]);
                                }
                            }
                           
                        }
                    }                  
                    if (dicParameter != null)
                    {
                        foreach (string sParam in dicParameter.Keys)
                        {
                            // Values from earlier prompts are filled in here. If a prompt was
                            // cancelled, the name is missing from htParameters, and the Hashtable
                            // indexer yields null for it.
                            if (!dicParameterValues.ContainsKey(sParam))
                            {
                                dicParameterValues.Add(sParam, htParameters[sParam]);
                            }
                        }
                    }
                   
                    // Builds the command parameters only for names that came from typed tokens;
                    // untyped "@" names in the statement get no parameter here.
                    ZenraVo.DAL.DataAccessParameterCollection colPara = new ZenraVo.DAL.DataAccessParameterCollection();
                    if (dicParameter != null)
                    {
                        foreach (string sParam in dicParameter.Keys)
                        {
                            string p = sParam;
                            SqlDbType sqlParaType = dicParameter[p];

                            if (dicParameterValues.ContainsKey(p))
                            {
                                Object paraValue = dicParameterValues[p];

                                // Parser keys carry no "@" (for "@INT:Nr" the key is "Nr"), so the
                                // prefix is added here to match the rewritten statement's "@Nr".
                                if (!p.StartsWith("@"))
                                    p = "@" + p;

                                colPara.Add(p, paraValue, sqlParaType);
                            }
                        }
                    }

                    // Starts empty so that a failed or null query still yields an empty table
                    // under the configured name in the report data.
                    DataTable dtResult = new DataTable();
                    try
                    {
                        // Runs the rewritten statement, not the stored one, so typed tokens are
                        // already in plain "@name" form.
                        dtResult = Global.DAL.getDataTable(sValue, colPara);
                        if (dtResult == null)
                        {
                            dtResult = new DataTable();
                        }
                    }
                    catch (Exception)
                    {                        
                        System.Windows.Forms.MessageBox.Show("Es gab einen Fehler beim Ausführen der Abfrage für die Tabelle '" + sName + "'. Bitte überprüfen Sie die Syntax der Abfrage.");
                    }
                    // The designer sees each table by its configured name.
                    dtResult.TableName = sName;
                   
                    try
                    {
                        // A copy is added because a DataTable can belong to only one DataSet.
                        // Adding fails, for example, when a table of the same name is already
                        // present; that table is then left out.
                        dsReport.Tables.Add(dtResult.Copy());
                    }
                    catch (Exception)
                    {
                        // Schlecht aber kann beim Schließen der BEricht Bearbeiten passieren
                    }


                }
            }

            try
            {
                // The host name and whether the process module name contains ".vshost" decide
                // below whether the designer may open.
                string currentHost = System.Net.Dns.GetHostName();

                System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();
                string sDebug = proc.MainModule.ModuleName;

                bool bIsDebugging = sDebug.Contains(".vshost");

                // The designer opens when the process module name lacks ".vshost", or when the
                // host matches the first listed name, or in any case when it matches the second
                // listed name. Otherwise a message is shown and the method returns without the
                // import question.
                if (!(bIsDebugging && !currentHost.ToUpper().Equals("DEVHOST1.EXAMPLE")) || currentHost.ToUpper().Equals("DEVHOST2.EXAMPLE"))
                {
                    combit.ListLabel21.ListLabel lbl = new combit.ListLabel21.ListLabel();

                    lbl.LicensingInfo = "YOUR_LISTLABEL_LICENSE";
                    // The DataSet built above becomes the data source, and the temp file is the
                    // project file the designer opens and saves.
                    lbl.DataSource = dsReport;
                    lbl.AutoProjectFile = sFilenameComplete;
                    lbl.AutoShowSelectFile = false;
                    lbl.AutoFileAlsoNew = true;
                    lbl.Design();
                    lbl.Dispose();
                }
                else
                {
                    // Returning here skips the import question; the wait form is already hidden at
                    // this point.
                    MessageBox.Show("List & Label darf nur von Erika Beispiel entwickelt werden");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while setting up or running the designer is only shown; the import
                // question still follows.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            // Ergebnis importieren
            if (System.Windows.Forms.MessageBox.Show("Soll der Bericht importiert und ggf. aktualisiert gespeichert werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Stores the temp file as the dataset's layout only if it exists, so a session
                // that never created the file imports nothing.
                try
                {
                    // BEricht gespeichert als Temp - in DB gspeichert
                    if (System.IO.File.Exists(sFilenameComplete))
                    {
                        NorveLix.BLL.Zugriff.Berichte.AddDatasetLayout(_iID, sFilenameComplete);

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }

            }
            // Closes the wait form again at the end of the normal path.
            Global.frmWait.Hide();
            System.Windows.Forms.Application.DoEvents();
        }

        private Dictionary<string,SqlDbType> GetStatementWithParameter(ref string sStatement)
        {

            Dictionary<string, SqlDbType> dic = new Dictionary<string, SqlDbType>();

            // A trailing ";" guarantees every token has a terminator, so the end index found below
            // is always greater than 0, because sRest starts with "@" at index 0.
            if (!sStatement.EndsWith(";"))
            {
                sStatement = sStatement + ";";
            }
            string s = "@";
            int intPosition = 0;

            // Each pass starts just after the previous "@" match. After a Replace shortens the
            // statement, the next search still starts from the old position.
            for (int i = 0; sStatement.IndexOf(s, i) != -1; i = sStatement.IndexOf(s, i) + 1)
            {
                string sRest = sStatement.Substring(sStatement.IndexOf(s, i));

                int ende = 0;
                // The chain of checks sets ende to the smallest index among "\r", space, ")", ";",
                // "," and "'". Example: in sRest "@INT:Nr, @STRING:Ort;" the comma at 7 wins,
                // giving "@INT:Nr".
                if (sRest.IndexOf("\r") > -1)
                {
                    ende = sRest.IndexOf("\r");
                }
                if (sRest.IndexOf(" ") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(" ") < ende)
                        {
                            ende = sRest.IndexOf(" ");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(" ");
                    }

                }
                if (sRest.IndexOf(")") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(")") < ende)
                        {
                            ende = sRest.IndexOf(")");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(")");
                    }
                }

                if (sRest.IndexOf(";") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(";") < ende)
                        {
                            ende = sRest.IndexOf(";");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(";");
                    }
                }
                if (sRest.IndexOf(",") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(",") < ende)
                        {
                            ende = sRest.IndexOf(",");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(",");
                    }
                }

                if (sRest.IndexOf("'") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf("'") < ende)
                        {
                            ende = sRest.IndexOf("'");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf("'");
                    }
                }

                // The token runs from "@" up to, but not including, the terminator.
                string sParameter = sRest.Substring(0, ende);
                if (sParameter.StartsWith("@"))
                {
                    // Prüfug ob Datentypdefinition gegeben ist
                    // Datentyp:NAME

                    string datatype = "";
                    string parameter = "";

                    if (sParameter.IndexOf(":") > -1)
                    {
                        // Example: "@INT:Nr" splits into "@INT" and "Nr", giving type "INT" and
                        // name "Nr".
                        string[] defi = sParameter.Split(':');
                        if (defi.Length == 2)
                        {
                            datatype = defi[0].Replace("@", "");
                            parameter = defi[1];

                            if (parameter.EndsWith(")"))
                                parameter = parameter.Substring(0, parameter.IndexOf(")"));
                            
                            SqlDbType sqlType =SqlDbType.VarChar;

                            // A name is registered only for its first token. A later token with
                            // the same name is neither registered again nor rewritten, even if its
                            // type prefix differs.
                            if (!dic.ContainsKey(parameter))
                            {
                                // Type prefixes are compared without case. Unknown ones fall back
                                // to VarChar; for example "@GUID:x" gives VarChar.
                                switch (datatype.ToUpper())
                                {
                                    case "INT":
                                        sqlType = SqlDbType.Int;
                                        break;
                                    case "INT16":
                                        sqlType = SqlDbType.Int;
                                        break;
                                    case "INT32":
                                        sqlType = SqlDbType.Int;
                                        break;
                                    case "INT64":
                                        sqlType = SqlDbType.BigInt;
                                        break;
                                    case "DECIMAL":
                                        sqlType = SqlDbType.Decimal;
                                        break;
                                    case "DOUBLE":
                                        sqlType = SqlDbType.Float;
                                        break;
                                    case "BOOL":
                                        sqlType = SqlDbType.Bit;
                                        break;
                                    case "BOOLEAN":
                                        sqlType = SqlDbType.Bit;
                                        break;
                                    case "BIT":
                                        sqlType = SqlDbType.Bit;
                                        break;
                                    case "STRING":
                                        sqlType = SqlDbType.VarChar;
                                        break;
                                    case "VARCHAR":
                                        sqlType = SqlDbType.VarChar;
                                        break;
                                    case "DATE":
                                        sqlType = SqlDbType.Date;
                                        break;
                                    case "DATETIME":
                                        sqlType = SqlDbType.DateTime;
                                        break;
                                    case "TIMESTAMP":
                                        sqlType = SqlDbType.DateTime;
                                        break;
                                    case "TIME":
                                        sqlType = SqlDbType.Time;
                                        break;
                                    default :
                                        sqlType = SqlDbType.VarChar;
                                        break;

                                }
                                    dic.Add(parameter,sqlType);

                                    // Replace rewrites every occurrence of the same typed token at
                                    // once. Example: "WHERE A = @INT:Nr;" becomes "WHERE A =
                                    // @Nr;".
                                    sStatement = sStatement.Replace(sParameter, "@" + parameter);
                               
                            }
                        
                        }
                    }
                
                
                }

                intPosition = intPosition + 1;
            }

            return dic;
        }

        /// <summary>
        /// Collects the distinct tokens starting with "FK_" in sStatement, each cut at the first
        /// terminator, using the same scan as the parameter parser. The ";" appended here only
        /// affects the local copy. Example: "SELECT FK_Ort, FK_Art FROM X" gives "FK_Ort" (cut at
        /// the comma) and "FK_Art" (cut at the space).
        /// </summary>
        private List<string> GetStatementForeignKeys(string sStatement)
        {

            List<string> list = new List<string>();

            if (!sStatement.EndsWith(";"))
            {
                sStatement = sStatement + ";";
            }
            string s = "FK_";
            int intPosition = 0;

            // Moves one character past each "FK_" match.
            for (int i = 0; sStatement.IndexOf(s, i) != -1; i = sStatement.IndexOf(s, i) + 1)
            {
                string sRest = sStatement.Substring(sStatement.IndexOf(s, i));

                int ende = 0;
                if (sRest.IndexOf("\r") > -1)
                {
                    ende = sRest.IndexOf("\r");
                }
                if (sRest.IndexOf(" ") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(" ") < ende)
                        {
                            ende = sRest.IndexOf(" ");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(" ");
                    }

                }
                if (sRest.IndexOf(")") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(")") < ende)
                        {
                            ende = sRest.IndexOf(")");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(")");
                    }
                }

                if (sRest.IndexOf(";") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(";") < ende)
                        {
                            ende = sRest.IndexOf(";");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(";");
                    }
                }
                if (sRest.IndexOf(",") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf(",") < ende)
                        {
                            ende = sRest.IndexOf(",");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf(",");
                    }
                }

                if (sRest.IndexOf("'") > -1)
                {
                    if (ende > 0)
                    {
                        if (sRest.IndexOf("'") < ende)
                        {
                            ende = sRest.IndexOf("'");
                        }
                    }
                    else
                    {
                        ende = sRest.IndexOf("'");
                    }
                }

                string sForeignKey = sRest.Substring(0, ende);
                // A repeated foreign key appears only once, in order of first occurrence.
                if (!list.Contains(sForeignKey))
                    list.Add(sForeignKey);

                intPosition = intPosition + 1;
            }

            return list;
        }

        /// <summary>
        /// Saves the dataset and keeps its Bericht entry in step with the name. Editing renames the
        /// entry from _sNameOld when that entry exists and inserts one otherwise. A new dataset
        /// must have a name not yet used.
        /// </summary>
        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            // An empty name is rejected before anything is written.
            if (txtName.Text.Length < 1)
            {
                MessageBox.Show("Bitte einen Namen eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Editing updates the dataset row first. It then renames the Bericht entry from the
            // previous name, or creates one when none exists under that name.
            if (_iID > -1)
            {
                NorveLix.BLL.Zugriff.Berichte.UpdateDataset(_iID, txtName.Text, cbTyp.Text, txtBeschreibung.Text);
                bool bExist = NorveLix.BLL.Zugriff.Berichte.CheckBerichtExists(_sNameOld);
                if (bExist)
                {
                    NorveLix.BLL.Zugriff.Berichte.UpdateBericht(txtName.Text, _sNameOld);
                }
                else
                {
                    NorveLix.BLL.Zugriff.Berichte.InsertBericht(txtName.Text);
                }
            }
            else
            {
                // For a new dataset, an existing Bericht entry with the same name blocks the
                // insert and ends the save without refreshing.
                bool bExists = NorveLix.BLL.Zugriff.Berichte.CheckBerichtExists(txtName.Text);
                if (bExists)
                {
                    MessageBox.Show("Dieser Name ist bereits vergeben.\nBitte einen Namen eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // The insert returns the new dataset's own ID.
                    string sID = NorveLix.BLL.Zugriff.Berichte.AddDataset(txtName.Text, cbTyp.Text, txtBeschreibung.Text);
                    // If the returned ID does not parse, TryParse sets _iID to 0. The form then
                    // stays in new mode: no Bericht entry is created and the buttons stay
                    // disabled.
                    int.TryParse(sID, out _iID);
                    if (_iID > 0)
                    {
                        NorveLix.BLL.Zugriff.Berichte.InsertBericht(txtName.Text);
                    }
                }
            }

            // Recorded so a later save on the same form renames from this name.
            _sNameOld = txtName.Text;
            if (_iID > 0)
            {
                tsbtnImportLayout.Enabled = true;
                tsbtnOpenDesigner.Enabled = true;
                tsbtnDeleteLayout.Enabled = true;
                tsbtnAddTabelle.Enabled = true;
                tsbtnLoadStandard.Enabled = true;
                // Table edit and delete stay off until the next selection change re-enables them.
                tsbtnEditTabelle.Enabled = false;
                tsbtnDeleteTabelle.Enabled = false;
            }
            // Lets other views showing datasets reload after the save.
            Global.refreshDatasets();
        }

        #endregion

        /// <summary>
        /// Stores a chosen .lst file as this dataset's layout. The wait form is shown while
        /// AddDatasetLayout reads the file, and read errors are reported in a message box.
        /// </summary>
        private void tsbtnImportLayout_Click(object sender, EventArgs e)
        {
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "lst files (*.lst)|*.lst|All files (*.*)|*.*";
            fdlg.FilterIndex = 1;
            fdlg.RestoreDirectory = true;
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string sResultFile = fdlg.FileName;
                    if (System.IO.File.Exists(sResultFile))
                    {
                        Global.frmWait.Show();
                        System.Windows.Forms.Application.DoEvents();

                        NorveLix.BLL.Zugriff.Berichte.AddDatasetLayout(_iID, sResultFile);
                        Global.frmWait.Hide();
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }

            }


        }

        /// <summary>
        /// Table edit and delete are only usable while a list item is selected.
        /// </summary>
        private void lvTabellen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvTabellen.SelectedItems.Count > 0)
            {
                tsbtnEditTabelle.Enabled = true;
                tsbtnDeleteTabelle.Enabled = true;
            }
            else
            {
                tsbtnEditTabelle.Enabled = false;
                tsbtnDeleteTabelle.Enabled = false;
            }
        }

        private void tsbtnDeleteLayout_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Möchten Sie das bestehende Layout wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Removes the stored layout for _iID only after the user confirms.
                NorveLix.BLL.Zugriff.Berichte.DeleteDatasetLayout(_iID);
            }
        }

        /// <summary>
        /// Copies the tables picked in DataSetAuswahl into this dataset, using each row's Name,
        /// Beschreibung and Wert as name, description and statement. Reloading the list afterwards
        /// disables this button again once tables exist.
        /// </summary>
        private void tsbtnLoadStandard_Click(object sender, EventArgs e)
        {
            DataSetAuswahl frm = new DataSetAuswahl();          
            if (frm.ShowDialog() == DialogResult.OK)
            {                
                DataTable dt = frm.dtResult;
                foreach (DataRow drTab in dt.Rows)
                {
                    string sName = drTab["Name"].ToString();
                    string sBeschreibung = drTab["Beschreibung"].ToString();
                    string sStatement = drTab["Wert"].ToString();

                    NorveLix.BLL.Zugriff.Berichte.AddTabelle(sName, _iID, sStatement, sBeschreibung);
                   
                }
                loadTabellen();
            }

           
        }

        /// <summary>
        /// dispose Methode der Form
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Methode, die vom Forms Designer zum Initialisieren der Form verwendet wird
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatasetNeuBearbeiten));
            this.label2 = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvTabellen = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAddTabelle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditTabelle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteTabelle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoadStandard = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbTyp = new System.Windows.Forms.ComboBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSpeichern = new System.Windows.Forms.ToolStripButton();
            this.tsbtnImportLayout = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOpenDesigner = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteLayout = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Beschreibung";
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBeschreibung.Location = new System.Drawing.Point(84, 79);
            this.txtBeschreibung.MaxLength = 500;
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(739, 93);
            this.txtBeschreibung.TabIndex = 27;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(84, 28);
            this.txtName.MaxLength = 150;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(739, 20);
            this.txtName.TabIndex = 26;
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.Location = new System.Drawing.Point(8, 31);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(35, 13);
            this.lblBezeichnung.TabIndex = 28;
            this.lblBezeichnung.Text = "Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Dataset";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lvTabellen);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(84, 186);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(735, 146);
            this.panel1.TabIndex = 35;
            // 
            // lvTabellen
            // 
            this.lvTabellen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvTabellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTabellen.FullRowSelect = true;
            this.lvTabellen.Location = new System.Drawing.Point(0, 25);
            this.lvTabellen.Margin = new System.Windows.Forms.Padding(1);
            this.lvTabellen.Name = "lvTabellen";
            this.lvTabellen.Size = new System.Drawing.Size(735, 121);
            this.lvTabellen.TabIndex = 36;
            this.lvTabellen.UseCompatibleStateImageBehavior = false;
            this.lvTabellen.View = System.Windows.Forms.View.Details;
            this.lvTabellen.SelectedIndexChanged += new System.EventHandler(this.lvTabellen_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Tabellenname";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Beschreibung";
            this.columnHeader2.Width = 781;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAddTabelle,
            this.tsbtnEditTabelle,
            this.tsbtnDeleteTabelle,
            this.tsbtnLoadStandard});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(735, 25);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnAddTabelle
            // 
            this.tsbtnAddTabelle.Enabled = false;
            this.tsbtnAddTabelle.Image = global::NorveLix.Properties.Resources.add;
            this.tsbtnAddTabelle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAddTabelle.Name = "tsbtnAddTabelle";
            this.tsbtnAddTabelle.Size = new System.Drawing.Size(109, 22);
            this.tsbtnAddTabelle.Text = "Tabelle anlegen";
            this.tsbtnAddTabelle.Click += new System.EventHandler(this.tsbtnAddTabelle_Click);
            // 
            // tsbtnEditTabelle
            // 
            this.tsbtnEditTabelle.Enabled = false;
            this.tsbtnEditTabelle.Image = global::NorveLix.Properties.Resources.edit;
            this.tsbtnEditTabelle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditTabelle.Name = "tsbtnEditTabelle";
            this.tsbtnEditTabelle.Size = new System.Drawing.Size(123, 22);
            this.tsbtnEditTabelle.Text = "Tabelle bearbeiten";
            this.tsbtnEditTabelle.Click += new System.EventHandler(this.tsbtnEditTabelle_Click);
            // 
            // tsbtnDeleteTabelle
            // 
            this.tsbtnDeleteTabelle.Enabled = false;
            this.tsbtnDeleteTabelle.Image = global::NorveLix.Properties.Resources.delete;
            this.tsbtnDeleteTabelle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeleteTabelle.Name = "tsbtnDeleteTabelle";
            this.tsbtnDeleteTabelle.Size = new System.Drawing.Size(108, 22);
            this.tsbtnDeleteTabelle.Text = "Tabelle löschen";
            this.tsbtnDeleteTabelle.Click += new System.EventHandler(this.tsbtnDeleteTabelle_Click);
            // 
            // tsbtnLoadStandard
            // 
            this.tsbtnLoadStandard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnLoadStandard.Enabled = false;
            this.tsbtnLoadStandard.Image = global::NorveLix.Properties.Resources.Selektion;
            this.tsbtnLoadStandard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoadStandard.Name = "tsbtnLoadStandard";
            this.tsbtnLoadStandard.Size = new System.Drawing.Size(106, 22);
            this.tsbtnLoadStandard.Text = "Standard laden";
            this.tsbtnLoadStandard.Click += new System.EventHandler(this.tsbtnLoadStandard_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Typ";
            // 
            // cbTyp
            // 
            this.cbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTyp.Enabled = false;
            this.cbTyp.FormattingEnabled = true;
            this.cbTyp.Items.AddRange(new object[] {
            "Inventar",
            "Personal",
            "Objekt"});
            this.cbTyp.Location = new System.Drawing.Point(84, 51);
            this.cbTyp.Margin = new System.Windows.Forms.Padding(2);
            this.cbTyp.Name = "cbTyp";
            this.cbTyp.Size = new System.Drawing.Size(323, 21);
            this.cbTyp.TabIndex = 39;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose,
            this.tsbtnSpeichern,
            this.tsbtnImportLayout,
            this.tsbtnOpenDesigner,
            this.tsbtnDeleteLayout});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(829, 25);
            this.toolStrip2.TabIndex = 41;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = global::NorveLix.Properties.Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new System.Drawing.Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // tsbtnSpeichern
            // 
            this.tsbtnSpeichern.Image = global::NorveLix.Properties.Resources.Save;
            this.tsbtnSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSpeichern.Text = "Speichern";
            this.tsbtnSpeichern.Click += new System.EventHandler(this.tsbtnSpeichern_Click);
            // 
            // tsbtnImportLayout
            // 
            this.tsbtnImportLayout.Enabled = false;
            this.tsbtnImportLayout.Image = global::NorveLix.Properties.Resources.add;
            this.tsbtnImportLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnImportLayout.Name = "tsbtnImportLayout";
            this.tsbtnImportLayout.Size = new System.Drawing.Size(167, 22);
            this.tsbtnImportLayout.Text = "Berichtslayout importieren";
            this.tsbtnImportLayout.Click += new System.EventHandler(this.tsbtnImportLayout_Click);
            // 
            // tsbtnOpenDesigner
            // 
            this.tsbtnOpenDesigner.Enabled = false;
            this.tsbtnOpenDesigner.Image = global::NorveLix.Properties.Resources.edit;
            this.tsbtnOpenDesigner.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOpenDesigner.Name = "tsbtnOpenDesigner";
            this.tsbtnOpenDesigner.Size = new System.Drawing.Size(250, 22);
            this.tsbtnOpenDesigner.Text = "Berichtslayout bearbeiten/Designer öffnen";
            this.tsbtnOpenDesigner.Click += new System.EventHandler(this.tsbtnOpenDesigner_Click);
            // 
            // tsbtnDeleteLayout
            // 
            this.tsbtnDeleteLayout.Enabled = false;
            this.tsbtnDeleteLayout.Image = global::NorveLix.Properties.Resources.delete;
            this.tsbtnDeleteLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeleteLayout.Name = "tsbtnDeleteLayout";
            this.tsbtnDeleteLayout.Size = new System.Drawing.Size(146, 22);
            this.tsbtnDeleteLayout.Text = "Berichtslayout löschen";
            this.tsbtnDeleteLayout.Click += new System.EventHandler(this.tsbtnDeleteLayout_Click);
            // 
            // DatasetNeuBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 337);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.cbTyp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBeschreibung);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblBezeichnung);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "DatasetNeuBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bericht Neu Bearbeiten";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
