/*
 * Displays the change history of one booking together with the consumables and working-time
 * records linked to it, in a ListView that can be grouped or flat. The constructor stores the
 * booking ID. On Load, the combo box is set to index 0, and its SelectedIndexChanged handler calls
 * fillGroupList for index 0 or fillFlatList for index 1. Both fill methods run the shared
 * sqlHistorie query with the parameter built by p() and append their own ORDER BY. Each history
 * row becomes a four-column item: timestamp, user, description text and remark.
 */
namespace TalviTec
{
    using GlobalTools;
    using ZenraVo.DAL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmHistorie : Form
    {
        /// <summary>
        /// Set once in the constructor and read only by p(), so every reload queries the same
        /// booking.
        /// </summary>
        private int BuchungsID;
        private IContainer components = null;
        /// <summary>
        /// Returns history rows of the booking itself, plus all rows of any consumable or
        /// working-time record whose history has a BuchungsID column entry with this ID as new
        /// value. For example, a consumable with PK 17 inserted with BuchungsID 5 contributes all
        /// its later updates and its delete to booking 5's history. There is no ORDER BY here
        /// because each caller appends its own.
        /// </summary>
        private string sqlHistorie = ("SELECT Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, " + "Bemerkung FROM TBL_HISTORIE WHERE (Tabelle = 'AB_HAUPTBUCHUNGEN' AND PK = @BUCHUNGSID) OR " + "(Tabelle = 'AB_VERBRAUCHSMATERIAL' AND PK IN (SELECT PK FROM TBL_HISTORIE WHERE " + "Tabelle = 'AB_VERBRAUCHSMATERIAL' AND Spalte = 'BuchungsID' AND NeuerWert = @BUCHUNGSID)) " + "OR (Tabelle = 'AB_ARBEITSZEITEN' AND PK IN (SELECT PK FROM TBL_HISTORIE WHERE " + "Tabelle = 'AB_ARBEITSZEITEN' AND Spalte = 'BuchungsID' AND NeuerWert = @BUCHUNGSID))");
        private ToolStrip toolStrip1;
        private ToolStripLabel tslblDarstellung;
        private ToolStripComboBox tscmbDarstellung;
        private ToolStripButton tsbtnClose;
        private StatusStrip statusStrip1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;

        /// <summary>
        /// Only stores the ID; no data is queried until the Load handler selects a display mode.
        /// </summary>
        public frmHistorie(int BuchungsID)
        {
            this.InitializeComponent();
            this.BuchungsID = BuchungsID;
        }

        /// <summary>
        /// Rebuilds the list without groups, newest entry first, and puts the table kind into each
        /// description because no group header shows it.
        /// </summary>
        private void fillFlatList()
        {
            this.listView1.Items.Clear();
            this.listView1.ShowGroups = false;
            DataTable dataTable = GlobalData.DAL.getDataTable(this.sqlHistorie + " ORDER BY TS DESC", this.p());
            if (dataTable.Rows.Count != 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    string NeuerWertText;
                    string Eintragstext;
                    string EintragstextEinzahl;
                    string EintragstextMehrzahl;
                    // eintrag holds the upper-cased table name only until the action switch below
                    // overwrites it with the display text.
                    string eintrag = Convert.ToString(dataTable.Rows[i]["Tabelle"]).ToUpper();
                    // Picks four wording variants for the row's table; unknown tables fall back to
                    // texts built from the raw upper-cased table name.
                    switch (eintrag)
                    {
                        case "AB_HAUPTBUCHUNGEN":
                            NeuerWertText = "Neuer Buchungswert";
                            Eintragstext = "Geänderter Buchungswert";
                            EintragstextEinzahl = "Buchung";
                            EintragstextMehrzahl = "Buchungen";
                            break;

                        case "AB_VERBRAUCHSMATERIAL":
                            NeuerWertText = "Neuer Verbrauchsmaterialwert";
                            Eintragstext = "Geänderter Verbrauchsmaterialwert";
                            EintragstextEinzahl = "Verbrauchsmaterial";
                            EintragstextMehrzahl = "Verbrauchsmaterialen";
                            break;

                        case "AB_ARBEITSZEITEN":
                            NeuerWertText = "Neuer Arbeitszeitwert";
                            Eintragstext = "Geänderter Arbeitszeitwert";
                            EintragstextEinzahl = "Arbeitszeit";
                            EintragstextMehrzahl = "Arbeitszeiten";
                            break;

                        default:
                            NeuerWertText = "Neuer Wert in " + eintrag;
                            Eintragstext = "Geänderter Wert in " + eintrag;
                            EintragstextEinzahl = "Eintrag in " + eintrag;
                            EintragstextMehrzahl = "Tabelle " + eintrag;
                            break;
                    }
                    // Turns the action code into the description. For example, U on
                    // AB_ARBEITSZEITEN with Spalte 'Menge', AlterWert 2 and NeuerWert 3 gives
                    // "Geänderter Arbeitszeitwert 'Menge'. alt: '2', neu: '3'". The plural text is
                    // used only for unrecognised codes.
                    switch (Convert.ToString(dataTable.Rows[i]["Aktion"]).ToUpper())
                    {
                        case "I":
                            eintrag = NeuerWertText + " '" + dataTable.Rows[i]["Spalte"] + "' = '" + dataTable.Rows[i]["NeuerWert"] + "'";
                            break;

                        case "U":
                            eintrag = Eintragstext + " '" + dataTable.Rows[i]["Spalte"] + "'. alt: '" + dataTable.Rows[i]["AlterWert"] + "', neu: '" + dataTable.Rows[i]["NeuerWert"] + "'";
                            break;

                        case "D":
                            eintrag = EintragstextEinzahl + " '" + dataTable.Rows[i]["AlterWert"] + "' wurde gelöscht.";
                            break;

                        default:
                            eintrag = "Unbekannte Aktion '" + dataTable.Rows[i]["Aktion"] + "' für " + EintragstextMehrzahl;
                            break;
                    }
                    string zeitstempel = Convert.ToString(dataTable.Rows[i]["TS"]);
                    string benutzer = Convert.ToString(dataTable.Rows[i]["Benutzer"]);
                    string bemerkung = Convert.ToString(dataTable.Rows[i]["Bemerkung"]);
                    // The array order matches the column headers Datum, Benutzer, Vorgang,
                    // Bemerkung.
                    this.listView1.Items.Add(new ListViewItem(new string[] { zeitstempel, benutzer, eintrag, bemerkung }));
                }
            }
        }

        /// <summary>
        /// Rebuilds the list with rows placed into the Buchung, Verbrauchsmaterial or Arbeitszeiten
        /// group, and each record's entries kept together.
        /// </summary>
        private void fillGroupList()
        {
            this.listView1.Items.Clear();
            this.listView1.ShowGroups = true;
            // Sorting by PK first keeps all entries of one record adjacent, which the PK-change
            // check below relies on to insert separators.
            DataTable dataTable = GlobalData.DAL.getDataTable(this.sqlHistorie + " ORDER BY PK, TS DESC", this.p());
            if (dataTable.Rows.Count != 0)
            {
                int gruppenIndex;
                int pk;
                // Seeded from the first row so no separator is inserted before the first record.
                int vorherigerPK = Convert.ToInt32(dataTable.Rows[0]["PK"]);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    pk = Convert.ToInt32(dataTable.Rows[i]["PK"]);
                    gruppenIndex = -1;
                    // The index refers to the order in which InitializeComponent adds the groups:
                    // 0 Buchung, 1 Verbrauchsmaterial, 2 Arbeitszeiten.
                    switch (Convert.ToString(dataTable.Rows[i]["Tabelle"]).ToUpper())
                    {
                        case "AB_HAUPTBUCHUNGEN":
                            gruppenIndex = 0;
                            break;

                        case "AB_VERBRAUCHSMATERIAL":
                            gruppenIndex = 1;
                            break;

                        case "AB_ARBEITSZEITEN":
                            gruppenIndex = 2;
                            break;
                    }
                    string text = "";
                    switch (Convert.ToString(dataTable.Rows[i]["Aktion"]).ToUpper())
                    {
                        case "I":
                            text = "Neuer Wert: '" + dataTable.Rows[i]["Spalte"] + "' = '" + dataTable.Rows[i]["NeuerWert"] + "'";
                            break;

                        case "U":
                            text = "Geänderter Wert '" + dataTable.Rows[i]["Spalte"] + "'. alt: '" + dataTable.Rows[i]["AlterWert"] + "', neu: '" + dataTable.Rows[i]["NeuerWert"] + "'";
                            break;

                        case "D":
                            text = "'" + dataTable.Rows[i]["AlterWert"] + "' wurde gelöscht.";
                            break;

                        default:
                            text = "unbekannte Aktion '" + dataTable.Rows[i]["Aktion"] + "'";
                            break;
                    }
                    string zeitstempel = Convert.ToString(dataTable.Rows[i]["TS"]);
                    string benutzer = Convert.ToString(dataTable.Rows[i]["Benutzer"]);
                    string bemerkung = Convert.ToString(dataTable.Rows[i]["Bemerkung"]);
                    // A blank item in the new row's group visually separates records. For PKs 5,
                    // 5, 9, one blank line appears before the first 9 row.
                    if (pk != vorherigerPK)
                    {
                        this.listView1.Items.Add(new ListViewItem("", this.listView1.Groups[gruppenIndex]));
                    }
                    vorherigerPK = pk;
                    this.listView1.Items.Add(new ListViewItem(new string[] { zeitstempel, benutzer, text, bemerkung }, this.listView1.Groups[gruppenIndex]));
                }
            }
        }

        /// <summary>
        /// Setting index 0 raises SelectedIndexChanged, so the grouped view is what the form first
        /// shows.
        /// </summary>
        private void frmHistorie_Load(object sender, EventArgs e)
        {
            this.tscmbDarstellung.SelectedIndex = 0;
        }

        /// <summary>
        /// Releases designer-created components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The three groups must be added in this order because fillGroupList
        /// addresses them by index, and the combo items "Gruppiert" and "Flach" must stay at
        /// indexes 0 and 1 to match the selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewGroup group = new ListViewGroup("Buchung", HorizontalAlignment.Left);
            ListViewGroup group2 = new ListViewGroup("Verbrauchsmaterial", HorizontalAlignment.Left);
            ListViewGroup group3 = new ListViewGroup("Arbeitszeiten", HorizontalAlignment.Left);
            this.toolStrip1 = new ToolStrip();
            this.tslblDarstellung = new ToolStripLabel();
            this.tscmbDarstellung = new ToolStripComboBox();
            this.tsbtnClose = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tslblDarstellung, this.tscmbDarstellung, this.tsbtnClose });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x3e4, 0x19);
            this.toolStrip1.TabIndex = 0x10;
            this.toolStrip1.Text = "toolStrip1";
            this.tslblDarstellung.Name = "tslblDarstellung";
            this.tslblDarstellung.Size = new Size(0x43, 0x16);
            this.tslblDarstellung.Text = "Darstellung";
            this.tscmbDarstellung.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscmbDarstellung.Items.AddRange(new object[] { "Gruppiert", "Flach" });
            this.tscmbDarstellung.Name = "tscmbDarstellung";
            this.tscmbDarstellung.Size = new Size(0x79, 0x19);
            this.tscmbDarstellung.SelectedIndexChanged += new EventHandler(this.tscmbDarstellung_SelectedIndexChanged);
            this.tsbtnClose.Alignment = ToolStripItemAlignment.Right;
            this.tsbtnClose.Image = TalviTec.Properties.Resources.GlobalOK;
            this.tsbtnClose.ImageTransparentColor = Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new Size(0x4e, 0x16);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new EventHandler(this.tsbtnClose_Click);
            this.statusStrip1.Location = new Point(0, 0xf4);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(0x3e4, 0x16);
            this.statusStrip1.TabIndex = 0x12;
            this.statusStrip1.Text = "statusStrip1";
            this.listView1.BackColor = SystemColors.Window;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4 });
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Font = new Font("Tahoma", 8.25f);
            this.listView1.FullRowSelect = true;
            group.Header = "Buchung";
            group.Name = "Hauptbuchungen";
            group2.Header = "Verbrauchsmaterial";
            group2.Name = "Verbrauchsmaterial";
            group3.Header = "Arbeitszeiten";
            group3.Name = "Arbeitszeiten";
            this.listView1.Groups.AddRange(new ListViewGroup[] { group, group2, group3 });
            this.listView1.Location = new Point(0, 0x19);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.RightToLeft = RightToLeft.No;
            this.listView1.Size = new Size(0x3e4, 0xdb);
            this.listView1.TabIndex = 0x13;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Datum";
            this.columnHeader1.Width = 120;
            this.columnHeader2.Text = "Benutzer";
            this.columnHeader2.Width = 140;
            this.columnHeader3.Text = "Vorgang";
            this.columnHeader3.Width = 400;
            this.columnHeader4.Text = "Bemerkung";
            this.columnHeader4.Width = 300;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3e4, 0x10a);
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.toolStrip1);
            this.ForeColor = SystemColors.ControlText;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmHistorie";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "Historie des Arbeitsberichtes";
            base.Load += new EventHandler(this.frmHistorie_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Builds a new single-parameter collection on each call, passing the stored booking ID as
        /// an int.
        /// </summary>
        private DataAccessParameterCollection p()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            parameters.Add("@BuchungsID", this.BuchungsID, SqlDbType.Int);
            return parameters;
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Each change of selection clears and re-queries the whole list; any index other than 0 or
        /// 1 leaves the list as it is.
        /// </summary>
        private void tscmbDarstellung_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tscmbDarstellung.SelectedIndex)
            {
                case 0:
                    this.fillGroupList();
                    break;

                case 1:
                    this.fillFlatList();
                    break;
            }
        }
    }
}
