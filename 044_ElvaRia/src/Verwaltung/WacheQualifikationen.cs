/*
 * Lets the user pick one qualification from a tree and set its mandatory flag, then records the
 * choice as a row in the position dialog's shared dtQuali table, creating that table if it is
 * still null. The constructor builds the whole tree from the qualification dictionary and, when
 * editing, preselects the node whose Name equals the old ID. The action button stays disabled
 * while no node is selected. Which kind of row is written depends on the Status and on whether the
 * old qualification is still an unsaved insert.
 */
namespace ElvaRia.Verwaltung
{
    using ElvaRia.BLL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenraVo.BLL;

    /// <summary>
    /// Dialog that picks one qualification (pTBL_QUALIFIKATIONEN, shown as a tree) and its
    /// mandatory flag for a module position. Nothing is written to the database here: on OK the
    /// choice is put into the position dialog's dtQuali, which that dialog saves.
    /// Neu appends a row with Tag 0 (insert). Aktualisieren puts a row with Tag 2 (update, QIDAlt =
    /// the replaced qualification) first, where WacheModulpositionen.btnEdit_Click reads it.
    /// </summary>
    public class WacheQualifikationen : Form
    {
        /// <summary>
        /// Chooses the window title, the button text and, on OK, whether an insert row is appended
        /// or the edited qualification is replaced.
        /// </summary>
        public enum Status
        {
            Neu,
            Aktualisieren
        }

        private Status myStatus;
        /// <summary>
        /// The qualification ID before editing, as text; it is compared with QualifikationID of
        /// pending insert rows and stored as QIDAlt.
        /// </summary>
        private string _qualifikationIDAlt;
        private WacheModulpositionen _modulposition;
        private WacheDB db;

        private IContainer components = null;
        private TreeView tvQualifikationen;
        private CheckBox cbPflicht;
        private Label lblPflicht;
        private Panel pnlFooter;
        private Button btnAktion;
        private Button btnAbbrechen;

        /// <summary>
        /// pQualifikationID is the qualification being edited (null for Neu), pPflicht its flag as
        /// text ("True"/"False", empty for Neu).
        /// </summary>
        public WacheQualifikationen(Status pStatus, string pQualifikationID, string pPflicht, ZenraVo.DAL.DataAccessSQLClient Dal, WacheModulpositionen modulposition)
        {
            InitializeComponent();
            myStatus = pStatus;
            _qualifikationIDAlt = pQualifikationID;
            _modulposition = modulposition;
            // Used here only to read the qualification list.
            db = new WacheDB(Dal);

            bool pflicht = false;
            // Empty or unparsable text, as passed for Neu, leaves the box unchecked.
            bool.TryParse(pPflicht, out pflicht);
            cbPflicht.Checked = pflicht;

            // The tree is built from the roots down; the dictionary holds every node.
            QualifikationsDictionary qualifikationen = db.GetQualifikationen();
            foreach (Qualifikation q in qualifikationen.Values)
            {
                if (q.Parent == null)
                {
                    tvQualifikationen.Nodes.Add(createNode(q));
                }
            }

            if (myStatus == Status.Neu)
            {
                this.Text = "Qualifikation hinzufügen";
                btnAktion.Text = "Hinzufügen";
            }
            else
            {
                this.Text = "Qualifikation bearbeiten";
                btnAktion.Text = "Übernehmen";
                // Nodes are matched by Name, which createNode sets to the ID as text, across all
                // levels; when nothing matches, no node is selected and the button stays disabled
                // until the user picks one.
                TreeNode[] found = tvQualifikationen.Nodes.Find(pQualifikationID ?? "", true);
                if (found.Length > 0)
                {
                    tvQualifikationen.SelectedNode = found[0];
                }
            }
            // Keeps btnAktion_Click from running without a selected node, whose Tag it reads
            // without a null check.
            btnAktion.Enabled = tvQualifikationen.SelectedNode != null;
        }

        private TreeNode createNode(Qualifikation q)
        {
            TreeNode node = new TreeNode(q.Bezeichnung);
            // The Name makes the node findable by ID, and the Tag carries the Qualifikation object
            // that btnAktion_Click reads.
            node.Name = q.ID.ToString();
            node.Tag = q;
            // Recurses through Childs, so the depth of the tree follows the dictionary's parent
            // links.
            foreach (Qualifikation child in q.Childs.Values)
            {
                node.Nodes.Add(createNode(child));
            }
            return node;
        }

        private void tvQualifikationen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btnAktion.Enabled = tvQualifikationen.SelectedNode != null;
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            Qualifikation q = tvQualifikationen.SelectedNode.Tag as Qualifikation;

            DataTable dtQuali = _modulposition.dtQuali;
            if (dtQuali == null)
            {
                // The same columns WacheModulpositionen builds; QualifikationID is typed string
                // for its Field<string> lookup.
                dtQuali = new DataTable();
                dtQuali.Columns.Add("QualifikationID", typeof(string));
                dtQuali.Columns.Add("Bezeichnung");
                dtQuali.Columns.Add("Pflicht");
                dtQuali.Columns.Add("Tag");
                _modulposition.dtQuali = dtQuali;
            }
            // A table built by the position dialog may lack this column, and the update row below
            // needs it.
            if (!dtQuali.Columns.Contains("QIDAlt"))
            {
                dtQuali.Columns.Add("QIDAlt");
            }

            DataRow dr = dtQuali.NewRow();
            dr["QualifikationID"] = q.ID.ToString();
            dr["Bezeichnung"] = q.Bezeichnung;
            // The untyped column keeps the flag as the text "True" or "False", the form the
            // constructor parses back.
            dr["Pflicht"] = cbPflicht.Checked;

            if (myStatus == Status.Neu)
            {
                dr["Tag"] = 0;
                dtQuali.Rows.Add(dr);
            }
            else
            {
                // A qualification added in this session and not saved yet is replaced by a new
                // insert; one already stored gets an update of the old qualification.
                DataRow pending = null;
                foreach (DataRow r in dtQuali.Rows)
                {
                    // Deleted rows are skipped because reading their fields throws. For example,
                    // editing qualification 5 that was added earlier in this session finds the row
                    // with Tag "0" and ID "5"; if 5 is already stored, no row is found.
                    if (r.RowState != DataRowState.Deleted && r["Tag"].ToString() == "0" && r["QualifikationID"].ToString() == _qualifikationIDAlt)
                    {
                        pending = r;
                        break;
                    }
                }
                if (pending != null)
                {
                    // Rows.Remove takes the unsaved row out entirely, so only the new insert
                    // reaches the database.
                    dtQuali.Rows.Remove(pending);
                    dr["Tag"] = 0;
                }
                else
                {
                    dr["Tag"] = 2;
                    dr["QIDAlt"] = _qualifikationIDAlt;
                }
                dtQuali.Rows.InsertAt(dr, 0);
            }

            // The caller sees OK only here; Abbrechen closes without it and leaves dtQuali
            // unchanged.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tvQualifikationen = new TreeView();
            this.lblPflicht = new Label();
            this.cbPflicht = new CheckBox();
            this.pnlFooter = new Panel();
            this.btnAktion = new Button();
            this.btnAbbrechen = new Button();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            this.tvQualifikationen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvQualifikationen.HideSelection = false;
            this.tvQualifikationen.Location = new Point(12, 12);
            this.tvQualifikationen.Name = "tvQualifikationen";
            this.tvQualifikationen.Size = new Size(400, 250);
            this.tvQualifikationen.TabIndex = 0;
            this.tvQualifikationen.AfterSelect += new TreeViewEventHandler(this.tvQualifikationen_AfterSelect);
            this.lblPflicht.AutoSize = true;
            this.lblPflicht.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPflicht.Location = new Point(12, 272);
            this.lblPflicht.Name = "lblPflicht";
            this.lblPflicht.Size = new Size(40, 13);
            this.lblPflicht.TabIndex = 1;
            this.lblPflicht.Text = "Pflicht";
            this.cbPflicht.AutoSize = true;
            this.cbPflicht.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbPflicht.Location = new Point(186, 272);
            this.cbPflicht.Name = "cbPflicht";
            this.cbPflicht.Size = new Size(15, 14);
            this.cbPflicht.TabIndex = 2;
            this.cbPflicht.UseVisualStyleBackColor = true;
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 296);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(424, 46);
            this.pnlFooter.TabIndex = 3;
            this.btnAktion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAktion.Location = new Point(12, 11);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new Size(150, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new EventHandler(this.btnAktion_Click);
            this.btnAbbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAbbrechen.Location = new Point(262, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(424, 342);
            this.Controls.Add(this.tvQualifikationen);
            this.Controls.Add(this.lblPflicht);
            this.Controls.Add(this.cbPflicht);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WacheQualifikationen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Qualifikation";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
