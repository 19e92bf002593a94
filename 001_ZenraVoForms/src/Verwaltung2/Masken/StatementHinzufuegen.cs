/*
 * Lists the SQL selections stored in the database and lets the user create one, change the name
 * and statement of an existing one, delete one, or test a statement against a preview field.
 * Picking a list item sets myStatus, ID and the input fields, and startup reloads the list and
 * returns to new mode. allowSelection holds the validation shared by the verify and save buttons,
 * and on success it turns feldVorschau into an SQL selection box. Saving adds or updates according
 * to myStatus and then closes the form. Any edit of the SQL text clears the preview setup again.
 */
namespace ZenraVo.Forms.Verwaltung2.Masken
{
    #region Using-Direktiven

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using Bitmap = System.Drawing.Bitmap;
    using BorderStyle = System.Windows.Forms.BorderStyle;
    using Button = System.Windows.Forms.Button;
    using CheckBox = System.Windows.Forms.CheckBox;
    using CheckState = System.Windows.Forms.CheckState;
    using ComboBox = System.Windows.Forms.ComboBox;
    using ContentAlignment = System.Drawing.ContentAlignment;
    using Control = System.Windows.Forms.Control;
    using DateTimePicker = System.Windows.Forms.DateTimePicker;
    using Font = System.Drawing.Font;
    using FontStyle = System.Drawing.FontStyle;
    using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

    using CTR;
    using GarbeRa;
    using CTR.Sprache;
    using ZenraVo.Forms;

    #endregion

    public class StatementHinzufuegen : Form
    {
        #region Eigene Datentypen
        /// <summary>
        /// Chooses the save path: neu calls addSelektion with all five values, aktualisieren calls
        /// UpdateSelektionByID for the stored ID.
        /// </summary>
        public enum Status
        {
            neu,
            aktualisieren,
        }
        #endregion

        #region Membervariablen
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by startup, by the list selection handler and by button1; btnSpeichern_Click reads
        /// it to pick add or update.
        /// </summary>
        private Status myStatus;
        /// <summary>
        /// Rows from getSelektionen; the selection handler reads the columns ID, Name,
        /// VisibleColumnNames, ColumnNameID, ColumnNameValue and SQLStatement from them.
        /// </summary>
        private DataTable alleSelektionen;
        /// <summary>
        /// Key of the selected row, set only when an existing item is chosen; update and delete
        /// both use it.
        /// </summary>
        int ID;
        /// <summary>
        /// Placeholder entry kept first in the list and recognised by Equals against this very
        /// instance; it has no Tag, unlike the rows.
        /// </summary>
        ListViewItem neuesStatement;
        #endregion

        #region Konstruktoren

        public StatementHinzufuegen()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            // Works together with KeyPreview = true from InitializeComponent, so the form sees key
            // presses before its child controls.
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            this.neuesStatement = new ListViewItem("[Neues Statement]");
            this.neuesStatement.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold);
            this.startup();
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Rebuilds the list from the database and puts the form into new mode; called at
        /// construction and after a delete.
        /// </summary>
        private void startup()
        {
            //Liste erstellen mit allen Statements aus der Datenbank
            lvStatements.Items.Clear();
            myStatus = Status.neu;
            alleSelektionen = GlobalData.DB.getSelektionen();
            // Added before the rows, so the placeholder always sits at index 0.
            lvStatements.Items.Add(neuesStatement);
            foreach (DataRow row in alleSelektionen.Rows)
            {
                ListViewItem item = new ListViewItem(row["Name"].ToString());
                // The row itself is kept so a later selection reads its columns without another
                // query.
                item.Tag = row;
                lvStatements.Items.Add(item);
            }

            feldName.bindControl(null);
            feldVisibleColumnNames.bindControl(null);
            feldColumnNameID.bindControl(null);
            feldColumnNameValue.bindControl(null);

            // Setting Text also raises TextChanged, which clears the preview setup.
            txtSQLStatement.Text = "";
        }

        /// <summary>
        /// allowSelection shows its own message on each failure, so a false result just ends the
        /// click. The SELECT prefix and testSelektion checks that follow run again on the same
        /// text.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Wenn SQLStatement ok ist...
            if (allowSelection())
            {
                //Testen ob SQL Statement mit Select beginnt...
                string sqlStatement = txtSQLStatement.Text;
                // Case-insensitive but not trimmed: "select ..." passes, while " SELECT ..." with
                // a leading space is rejected.
                if (!sqlStatement.ToUpper().StartsWith("SELECT"))
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen429" ,GlobalData.CultureInfo));
                    return;
                }

                //Testen ob SQL Statement was liefert...
                bool executedSqlStatementCorrectly = GlobalData.DB.testSelektion(sqlStatement);
                if (!executedSqlStatementCorrectly)
                {
                    string err = GlobalData.DB.getErrorMessageOnSelektion(sqlStatement);
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen430" ,GlobalData.CultureInfo));                    
                    return;
                }                

                // Speichern Falls alle Felder ausgefüllt
                if (feldName.IstKorrekt && feldVisibleColumnNames.IstKorrekt &&
                    feldColumnNameValue.IstKorrekt && feldColumnNameID.IstKorrekt)
                {
                    // Replaces a null Wert with "" on every HuDatenfeldDyn placed directly on the
                    // form, so the ToString calls below get a string.
                    foreach (Control con in this.Controls)
                    {
                        try
                        {
                            HuDatenfeldDyn feld = con as HuDatenfeldDyn;
                            if (feld != null && feld.Wert == null)
                                feld.Wert = "";
                        }
                        catch (Exception ex)
                        {
                            // A failure is reported at warning level and the loop moves on to the
                            // next control.
                            GarbeRa err = new GarbeRa(ex.Message, GarbeRaLevel.warning, ex);
                            new GarbeRaHandler().Handle(err);
                        }
                    }                    

                    if (myStatus.Equals(Status.neu))
                    {
                        GlobalData.DB.addSelektion(feldName.Wert.ToString(),
                            txtSQLStatement.Text, feldColumnNameID.Wert.ToString(),
                            feldColumnNameValue.Wert.ToString(),
                            feldVisibleColumnNames.Wert.ToString());
                        this.Close();
                    }
                    else if (myStatus.Equals(Status.aktualisieren))
                    {
                        // Only name and statement are sent, because in update mode the three
                        // column fields are disabled and cannot change.
                        GlobalData.DB.UpdateSelektionByID(ID, feldName.Wert.ToString(),
                            txtSQLStatement.Text);
                        this.Close();

                    }
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// While the selection changes, the event can fire with nothing selected; that case leaves
        /// the fields and myStatus as they are.
        /// </summary>
        private void lvStatements_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvStatements.SelectedItems.Count > 0)
            {
                if (lvStatements.SelectedItems[0].Equals(neuesStatement))
                {
                    myStatus = Status.neu;
                    feldName.bindControl(null);
                    feldVisibleColumnNames.bindControl(null);
                    feldColumnNameID.bindControl(null);
                    feldColumnNameValue.bindControl(null);
                    feldVisibleColumnNames.Enabled = true;
                    feldColumnNameID.Enabled = true;
                    feldColumnNameValue.Enabled = true;
                    txtSQLStatement.Text = "";
                    
                }
                else
                {
                    myStatus = Status.aktualisieren;
                    // Safe to cast here because every item except the placeholder was given a
                    // DataRow as Tag in startup.
                    DataRow row = (DataRow)lvStatements.SelectedItems[0].Tag;
                    ID = Convert.ToInt32(row["ID"]);
                    feldName.bindControl(row["Name"].ToString());
                    feldVisibleColumnNames.bindControl(row["VisibleColumnNames"].ToString());
                    feldColumnNameID.bindControl(row["ColumnNameID"].ToString());
                    feldColumnNameValue.bindControl(row["ColumnNameValue"].ToString());
                    txtSQLStatement.Text = row["SQLStatement"].ToString();

                    // The column definitions of a stored selection are read-only, which matches
                    // the update call that does not pass them.
                    feldVisibleColumnNames.Enabled = false;
                    feldColumnNameID.Enabled = false;
                    feldColumnNameValue.Enabled = false;
                }
            }
        }

        private void btnVerifizieren_Click(object sender, EventArgs e)
        {
            allowSelection();
        }

        /// <summary>
        /// Same reset as choosing the placeholder, but the list selection is left unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            myStatus = Status.neu;
            feldName.bindControl(null);
            feldVisibleColumnNames.bindControl(null);
            feldColumnNameID.bindControl(null);
            feldColumnNameValue.bindControl(null);
            feldVisibleColumnNames.Enabled = true;
            feldColumnNameID.Enabled = true;
            feldColumnNameValue.Enabled = true;
            txtSQLStatement.Text = "";

        }

        /// <summary>
        /// Runs for any item of the context menu; the placeholder and an empty selection are
        /// ignored. ID comes from the last list selection handler run.
        /// </summary>
        private void cMloeschen_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (lvStatements.SelectedItems.Count > 0 && !lvStatements.SelectedItems[0].Equals(neuesStatement))
            {
                // When checkSelektionOnFelder returns true, only a message appears and nothing is
                // deleted.
                if (GlobalData.DB.checkSelektionOnFelder(ID))
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen431" ,GlobalData.CultureInfo));
                }
                else
                {
                    // The question puts the item text between two resource strings, and
                    // MessageBoxDefaultButton.Button2 makes No the default answer.
                    DialogResult res = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen432" ,GlobalData.CultureInfo) + lvStatements.SelectedItems[0].Text + GlobalData.ResourceManager.GetString("Autogen426" ,GlobalData.CultureInfo),
                        GlobalData.ResourceManager.GetString("Autogen433" ,GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (res == DialogResult.Yes)
                    {
                        GlobalData.DB.deleteSelektion(ID);
                        // Reloading resets the form to new mode and drops the deleted row from the
                        // list.
                        startup();
                    }
                }
            }
        }        

        /// <summary>
        /// Returns true only if all checks pass, and each failed check shows its own message.
        /// Example: visible "Name,Ort", value "Ort", statement "SELECT ID, Name, Ort FROM T": both
        /// names occur in the statement and "Ort" is among them, so the preview is set up and true
        /// returned. With visible "Name, Ort" the second entry is " Ort" (Split does not trim),
        /// which no longer equals "Ort".
        /// </summary>
        public bool allowSelection()
        {
            //Wenn die Name.Text.Length > 0 und das Ergebnis einwandfrei in der Visible-list steht...
            feldVisibleColumnNames.setErrorSign(false, "");
            if (feldName.IstKorrekt && feldVisibleColumnNames.IstKorrekt &&
                    feldColumnNameValue.IstKorrekt && feldColumnNameID.IstKorrekt)
            {
                //Testen ob SQL Statement mit Select beginnt...
                string sqlStatement = txtSQLStatement.Text;
                if (sqlStatement.ToUpper().StartsWith("SELECT"))
                {
                    //Testen ob SQL Statement was liefert...
                    bool executedSqlStatementCorrectly = GlobalData.DB.testSelektion(sqlStatement);
                    bool contins = true;
                    if (executedSqlStatementCorrectly)
                    {
                        // Set before the column checks, so the early returns below leave it set
                        // while the other preview properties stay as they were.
                        feldVorschau.AuswahlBoxSQLSpalteID = feldColumnNameID.Wert.ToString();
                        string[] visibleList = feldVisibleColumnNames.Wert.ToString().Split(',');
                        //Teste auf Vorhandensein
                        foreach (string vis in visibleList)
                        {
                            // A substring test on the whole statement: "Name" is also found inside
                            // "Nachname" or in a WHERE clause.
                            if (!sqlStatement.ToUpper().Contains(vis.ToUpper()))
                            {
                                contins = false;
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen434" ,GlobalData.CultureInfo));
                                return false;
                            }
                        }
                        if (contins == true)
                        {
                            //Testen ob ValueString im ColumnNameValue
                            contins = false;
                            foreach (string vis in visibleList)
                            {
                                // The value column has to be one of the visible names, compared
                                // without regard to case.
                                if (vis.ToUpper().Equals(feldColumnNameValue.Wert.ToString().ToUpper()))
                                {
                                    contins = true;
                                    break;
                                }
                            }
                            if (!contins)
                            {
                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen435" ,GlobalData.CultureInfo));
                                return false;
                            }
                        }
                        if (contins == true)
                        {
                            // The preview gets list, value column and statement, and only then is
                            // its type switched to SQL.
                            feldVorschau.AuswahlBoxSQLSpaltenVisible = visibleList;
                            feldVorschau.AuswahlBoxSQLSpalteVALUE =
                                feldColumnNameValue.Wert.ToString();
                            feldVorschau.AuswahlBoxSQL = sqlStatement;
                            feldVorschau.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen436" ,GlobalData.CultureInfo));
                            return true;
                        }
                    }
                    else if (!executedSqlStatementCorrectly || !contins)
                    {
                        if (!executedSqlStatementCorrectly)
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen437" ,GlobalData.CultureInfo));
                        }
                        feldVorschau.AuswahlBoxSQLSpalteID = null;
                        feldVorschau.AuswahlBoxSQLSpaltenVisible = null;
                        feldVorschau.AuswahlBoxSQLSpalteVALUE = null;
                        feldVorschau.AuswahlBoxSQL = "";
                        feldVorschau.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen438" ,GlobalData.CultureInfo));
                    return false;
                }
            }
            else
            {
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen439" ,GlobalData.CultureInfo));
                feldVorschau.AuswahlBoxSQLSpalteID = null;
                feldVorschau.AuswahlBoxSQLSpaltenVisible = null;
                feldVorschau.AuswahlBoxSQLSpalteVALUE = null;
                feldVorschau.AuswahlBoxSQL = "";
                feldVorschau.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Any change, typed or set in code, drops the preview configuration, so the preview never
        /// shows an outdated statement; verifying again rebuilds it.
        /// </summary>
        private void txtSQLStatement_TextChanged(object sender, EventArgs e)
        {
            feldVorschau.AuswahlBoxSQLSpalteID = null;
            feldVorschau.AuswahlBoxSQLSpaltenVisible = null;
            feldVorschau.AuswahlBoxSQLSpalteVALUE = null;
            feldVorschau.AuswahlBoxSQL = "";
            feldVorschau.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form-Designer generated code
        #region InitializeComponent
        /// <summary>
        /// Texts, sizes and positions come from the form resources through ApplyResources, and the
        /// event handlers are wired here. The four input fields are marked Pflichtfeld,
        /// feldVorschau is not.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatementHinzufuegen));
            this.txtSQLStatement = new TextBox();
            this.groupBox1 = new GroupBox();
            this.btnSpeichern = new Button();
            this.btnAbbrechen = new Button();
            this.lvStatements = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.cMloeschen = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.button1 = new Button();
            this.feldVorschau = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldVisibleColumnNames = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldColumnNameValue = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldColumnNameID = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btnVerfizieren = new Button();
            this.groupBox1.SuspendLayout();
            this.cMloeschen.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSQLStatement
            // 
            resources.ApplyResources(this.txtSQLStatement, "txtSQLStatement");
            this.txtSQLStatement.Name = "txtSQLStatement";
            this.txtSQLStatement.TextChanged += new System.EventHandler(this.txtSQLStatement_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSQLStatement);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSpeichern
            // 
            resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // lvStatements
            // 
            this.lvStatements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvStatements.ContextMenuStrip = this.cMloeschen;
            this.lvStatements.HideSelection = false;
            resources.ApplyResources(this.lvStatements, "lvStatements");
            this.lvStatements.Name = "lvStatements";
            this.lvStatements.UseCompatibleStateImageBehavior = false;
            this.lvStatements.View = System.Windows.Forms.View.Details;
            this.lvStatements.SelectedIndexChanged += new System.EventHandler(this.lvStatements_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // cMloeschen
            // 
            this.cMloeschen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.cMloeschen.Name = "cMloeschen";
            resources.ApplyResources(this.cMloeschen, "cMloeschen");
            this.cMloeschen.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cMloeschen_ItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // feldVorschau
            // 
            this.feldVorschau.Anzahl_Zeilen = 1;
            this.feldVorschau.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldVorschau.AuswahlBoxSQL = null;
            this.feldVorschau.AuswahlBoxSQLSpalteID = null;
            this.feldVorschau.AuswahlBoxSQLSpaltenVisible = null;
            this.feldVorschau.AuswahlBoxSQLSpalteVALUE = null;
            this.feldVorschau.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldVorschau.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldVorschau.Berechtigt = true;
            resources.ApplyResources(this.feldVorschau, "feldVorschau");
            this.feldVorschau.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldVorschau.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldVorschau.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldVorschau.DatenTyp = "VARCHAR";
            this.feldVorschau.Default = null;
            this.feldVorschau.Editierbar = true;
            this.feldVorschau.FeldDefinitionID = 0;
            this.feldVorschau.Maskiert = false;
            this.feldVorschau.MaximaleBreite = false;
            this.feldVorschau.MaxLength = 100;
            this.feldVorschau.Name = "feldVorschau";
            this.feldVorschau.Pflichtfeld = false;
            this.feldVorschau.Regel = null;
            this.feldVorschau.RegelToolTip = null;
            this.feldVorschau.Sichtbar = true;
            this.feldVorschau.Spaltenname = "";
            this.feldVorschau.Wert = null;
            this.feldVorschau.WertID = null;
            // 
            // feldVisibleColumnNames
            // 
            this.feldVisibleColumnNames.Anzahl_Zeilen = 1;
            this.feldVisibleColumnNames.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldVisibleColumnNames.AuswahlBoxSQL = null;
            this.feldVisibleColumnNames.AuswahlBoxSQLSpalteID = null;
            this.feldVisibleColumnNames.AuswahlBoxSQLSpaltenVisible = null;
            this.feldVisibleColumnNames.AuswahlBoxSQLSpalteVALUE = null;
            this.feldVisibleColumnNames.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldVisibleColumnNames.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldVisibleColumnNames.Berechtigt = true;
            resources.ApplyResources(this.feldVisibleColumnNames, "feldVisibleColumnNames");
            this.feldVisibleColumnNames.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldVisibleColumnNames.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldVisibleColumnNames.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldVisibleColumnNames.DatenTyp = "VARCHAR";
            this.feldVisibleColumnNames.Default = null;
            this.feldVisibleColumnNames.Editierbar = true;
            this.feldVisibleColumnNames.FeldDefinitionID = 0;
            this.feldVisibleColumnNames.Maskiert = false;
            this.feldVisibleColumnNames.MaximaleBreite = false;
            this.feldVisibleColumnNames.MaxLength = 100;
            this.feldVisibleColumnNames.Name = "feldVisibleColumnNames";
            this.feldVisibleColumnNames.Pflichtfeld = true;
            this.feldVisibleColumnNames.Regel = null;
            this.feldVisibleColumnNames.RegelToolTip = null;
            this.feldVisibleColumnNames.Sichtbar = true;
            this.feldVisibleColumnNames.Spaltenname = "";
            this.feldVisibleColumnNames.Wert = null;
            this.feldVisibleColumnNames.WertID = null;
            // 
            // feldColumnNameValue
            // 
            this.feldColumnNameValue.Anzahl_Zeilen = 1;
            this.feldColumnNameValue.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldColumnNameValue.AuswahlBoxSQL = null;
            this.feldColumnNameValue.AuswahlBoxSQLSpalteID = null;
            this.feldColumnNameValue.AuswahlBoxSQLSpaltenVisible = null;
            this.feldColumnNameValue.AuswahlBoxSQLSpalteVALUE = null;
            this.feldColumnNameValue.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldColumnNameValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldColumnNameValue.Berechtigt = true;
            resources.ApplyResources(this.feldColumnNameValue, "feldColumnNameValue");
            this.feldColumnNameValue.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldColumnNameValue.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldColumnNameValue.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldColumnNameValue.DatenTyp = "VARCHAR";
            this.feldColumnNameValue.Default = null;
            this.feldColumnNameValue.Editierbar = true;
            this.feldColumnNameValue.FeldDefinitionID = 0;
            this.feldColumnNameValue.Maskiert = false;
            this.feldColumnNameValue.MaximaleBreite = false;
            this.feldColumnNameValue.MaxLength = 50;
            this.feldColumnNameValue.Name = "feldColumnNameValue";
            this.feldColumnNameValue.Pflichtfeld = true;
            this.feldColumnNameValue.Regel = null;
            this.feldColumnNameValue.RegelToolTip = null;
            this.feldColumnNameValue.Sichtbar = true;
            this.feldColumnNameValue.Spaltenname = "";
            this.feldColumnNameValue.Wert = null;
            this.feldColumnNameValue.WertID = null;
            // 
            // feldName
            // 
            this.feldName.Anzahl_Zeilen = 1;
            this.feldName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldName.AuswahlBoxSQL = null;
            this.feldName.AuswahlBoxSQLSpalteID = null;
            this.feldName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldName.Berechtigt = true;
            resources.ApplyResources(this.feldName, "feldName");
            this.feldName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldName.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldName.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldName.DatenTyp = "VARCHAR";
            this.feldName.Default = null;
            this.feldName.Editierbar = true;
            this.feldName.FeldDefinitionID = 0;
            this.feldName.Maskiert = false;
            this.feldName.MaximaleBreite = false;
            this.feldName.MaxLength = 50;
            this.feldName.Name = "feldName";
            this.feldName.Pflichtfeld = true;
            this.feldName.Regel = null;
            this.feldName.RegelToolTip = null;
            this.feldName.Sichtbar = true;
            this.feldName.Spaltenname = "";
            this.feldName.Wert = null;
            this.feldName.WertID = null;
            // 
            // feldColumnNameID
            // 
            this.feldColumnNameID.Anzahl_Zeilen = 1;
            this.feldColumnNameID.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldColumnNameID.AuswahlBoxSQL = null;
            this.feldColumnNameID.AuswahlBoxSQLSpalteID = null;
            this.feldColumnNameID.AuswahlBoxSQLSpaltenVisible = null;
            this.feldColumnNameID.AuswahlBoxSQLSpalteVALUE = null;
            this.feldColumnNameID.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldColumnNameID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldColumnNameID.Berechtigt = true;
            resources.ApplyResources(this.feldColumnNameID, "feldColumnNameID");
            this.feldColumnNameID.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldColumnNameID.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldColumnNameID.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldColumnNameID.DatenTyp = "VARCHAR";
            this.feldColumnNameID.Default = null;
            this.feldColumnNameID.Editierbar = true;
            this.feldColumnNameID.FeldDefinitionID = 0;
            this.feldColumnNameID.Maskiert = false;
            this.feldColumnNameID.MaximaleBreite = false;
            this.feldColumnNameID.MaxLength = 50;
            this.feldColumnNameID.Name = "feldColumnNameID";
            this.feldColumnNameID.Pflichtfeld = true;
            this.feldColumnNameID.Regel = null;
            this.feldColumnNameID.RegelToolTip = null;
            this.feldColumnNameID.Sichtbar = true;
            this.feldColumnNameID.Spaltenname = "";
            this.feldColumnNameID.Wert = null;
            this.feldColumnNameID.WertID = null;
            // 
            // btnVerfizieren
            // 
            resources.ApplyResources(this.btnVerfizieren, "btnVerfizieren");
            this.btnVerfizieren.Name = "btnVerfizieren";
            this.btnVerfizieren.UseVisualStyleBackColor = true;
            this.btnVerfizieren.Click += new System.EventHandler(this.btnVerifizieren_Click);
            // 
            // StatementHinzufuegen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnVerfizieren);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lvStatements);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.feldVorschau);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.feldVisibleColumnNames);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.feldColumnNameValue);
            this.Controls.Add(this.feldName);
            this.Controls.Add(this.feldColumnNameID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatementHinzufuegen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cMloeschen.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Holds the statement being edited or tested; it sits inside groupBox1, not directly on
        /// the form.
        /// </summary>
        private TextBox txtSQLStatement;
        private GroupBox groupBox1;
        private Button btnSpeichern;
        private Button btnAbbrechen;
        private ListView lvStatements;
        private ColumnHeader columnHeader1;
        /// <summary>
        /// Resets the form to new mode, see button1_Click.
        /// </summary>
        private Button button1;
        /// <summary>
        /// Context menu of lvStatements whose item click triggers the delete.
        /// </summary>
        private ContextMenuStrip cMloeschen;
        private ToolStripMenuItem toolStripMenuItem1;

        /// <summary>
        /// Input fields for name, ID column, value column and comma-separated visible columns;
        /// allowSelection reads their Wert.
        /// </summary>
        private HuDatenfeldDyn feldName;
        private HuDatenfeldDyn feldColumnNameID;
        private HuDatenfeldDyn feldColumnNameValue;
        private HuDatenfeldDyn feldVisibleColumnNames;
        /// <summary>
        /// Preview field that allowSelection configures as an SQL selection box, and that resets
        /// clear.
        /// </summary>
        private HuDatenfeldDyn feldVorschau;
        private Button btnVerfizieren;
        #endregion
    }
}
