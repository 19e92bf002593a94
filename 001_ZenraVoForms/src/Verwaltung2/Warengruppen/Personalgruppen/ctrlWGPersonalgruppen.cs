/*
 * A Windows Forms control shows the personnel groups assigned to one product group in a
 * five-column details list and lets the user copy one assignment to all sub-groups.
 * getPersonalgruppen rebuilds the list from GlobalData.DB, storing each row's personnel-group ID
 * in the item's Name and the row ID in its Tag. The selected* properties read those two fields
 * back from the first selected item. The context-menu action works only after a caller has set
 * sActWGChildIDs, and selection changes are forwarded through OnSelectionChanged.
 */
namespace ZenraVo.Forms.Verwaltung2.Warengruppen.Personalgruppen
{
    using ZenraVo.BLL;
    using ZenraVo.CTR.Sprache;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class ctrlWGPersonalgruppen : UserControl
    {
        private ColumnHeader colDispatcher;
        private ColumnHeader colEmail;
        private ColumnHeader colKontakt;
        private ColumnHeader colPersonalgruppe;
        private ColumnHeader colStandard;
        private IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private ImageList imageList1;
        private ListView lvWGPersonalgruppen;
        /// <summary>
        /// Set by the caller and passed unchanged to setPersonalgruppeToUnterwarengruppen; while it
        /// is empty, the menu item stays disabled and a click does nothing.
        /// </summary>
        public string sActWGChildIDs = "";
        private ToolStripMenuItem tsmiFürAlleÜbernehmen;

        public event SelectionChanged OnSelectionChanged;

        public ctrlWGPersonalgruppen()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so that the controls whose text it changes already
            // exist.
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// The item is disabled first and re-enabled only when an item is selected and child IDs
        /// are known, so each opening re-evaluates both conditions.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            this.tsmiFürAlleÜbernehmen.Enabled = false;
            if (this.lvWGPersonalgruppen.SelectedItems.Count > 0)
            {
                if (!string.IsNullOrEmpty(this.sActWGChildIDs))
                {
                    this.tsmiFürAlleÜbernehmen.Enabled = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list is cleared before any check, so a null group or a null table leaves it empty
        /// rather than stale.
        /// </summary>
        public void getPersonalgruppen(Warengruppe wg)
        {
            this.lvWGPersonalgruppen.Items.Clear();
            if (wg != null)
            {
                int id = wg.ID;
                DataTable personalgruppenByWarengruppe = GlobalData.DB.getPersonalgruppenByWarengruppe(id);
                if (personalgruppenByWarengruppe != null)
                {
                    foreach (DataRow row in personalgruppenByWarengruppe.Rows)
                    {
                        string personalgruppe = row["Personalgruppe"].ToString();
                        string email = row["EMail"].ToString();
                        string kontakt = row["Kontakt"].ToString();
                        ListViewItem item = new ListViewItem(personalgruppe);
                        item.SubItems.Add(kontakt);
                        item.SubItems.Add(email);
                        bool istDispatcher = false;
                        bool istDefault = false;
                        // A value that does not parse, such as an empty string from a database
                        // null, leaves the flag false, so the row shows "nein".
                        bool.TryParse(row["Dispatcher"].ToString(), out istDispatcher);
                        bool.TryParse(row["IsDefault"].ToString(), out istDefault);
                        // Image index 0 and 1 refer to the two images keyed in
                        // InitializeComponent, and the Dispatcher column gets "ja" or "nein" to
                        // match.
                        if (istDispatcher)
                        {
                            item.ImageIndex = 0;
                            item.SubItems.Add("ja");
                        }
                        else
                        {
                            item.ImageIndex = 1;
                            item.SubItems.Add("nein");
                        }
                        // Default assignments are drawn in green, all others in black, in addition
                        // to the Standard column text.
                        if (istDefault)
                        {
                            item.SubItems.Add("ja");
                            item.ForeColor = Color.Green;
                        }
                        else
                        {
                            item.SubItems.Add("nein");
                            item.ForeColor = Color.Black;
                        }
                        // Name and Tag are the only places the IDs are kept;
                        // selectedPersonalgruppenID parses Name, while selectedID and the menu
                        // click parse Tag.
                        item.Name = row["PersonalgruppenID"].ToString();
                        item.Tag = row["ID"].ToString();
                        this.lvWGPersonalgruppen.Items.Add(item);
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlWGPersonalgruppen));
            this.lvWGPersonalgruppen = new System.Windows.Forms.ListView();
            this.colPersonalgruppe = new System.Windows.Forms.ColumnHeader();
            this.colKontakt = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.colDispatcher = new System.Windows.Forms.ColumnHeader();
            this.colStandard = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFürAlleÜbernehmen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvWGPersonalgruppen
            // 
            this.lvWGPersonalgruppen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPersonalgruppe,
            this.colKontakt,
            this.colEmail,
            this.colDispatcher,
            this.colStandard});
            this.lvWGPersonalgruppen.ContextMenuStrip = this.contextMenuStrip1;
            this.lvWGPersonalgruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWGPersonalgruppen.FullRowSelect = true;
            this.lvWGPersonalgruppen.HideSelection = false;
            this.lvWGPersonalgruppen.Location = new System.Drawing.Point(0, 0);
            this.lvWGPersonalgruppen.Name = "lvWGPersonalgruppen";
            this.lvWGPersonalgruppen.Size = new System.Drawing.Size(880, 519);
            this.lvWGPersonalgruppen.SmallImageList = this.imageList1;
            this.lvWGPersonalgruppen.TabIndex = 1;
            this.lvWGPersonalgruppen.UseCompatibleStateImageBehavior = false;
            this.lvWGPersonalgruppen.View = System.Windows.Forms.View.Details;
            this.lvWGPersonalgruppen.SelectedIndexChanged += new System.EventHandler(this.lvWGPersonalgruppen_SelectedIndexChanged);
            // 
            // colPersonalgruppe
            // 
            this.colPersonalgruppe.Text = "Personalgruppe";
            this.colPersonalgruppe.Width = 165;
            // 
            // colKontakt
            // 
            this.colKontakt.Text = "primärer Kontakt";
            this.colKontakt.Width = 219;
            // 
            // colEmail
            // 
            this.colEmail.Text = "Email";
            this.colEmail.Width = 219;
            // 
            // colDispatcher
            // 
            this.colDispatcher.Text = "Dispatcher";
            this.colDispatcher.Width = 77;
            // 
            // colStandard
            // 
            this.colStandard.Text = "Standard";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "group_go.png");
            this.imageList1.Images.SetKeyName(1, "cog.png");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFürAlleÜbernehmen});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(383, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmiFürAlleÜbernehmen
            // 
            this.tsmiFürAlleÜbernehmen.Name = "tsmiFürAlleÜbernehmen";
            this.tsmiFürAlleÜbernehmen.Size = new System.Drawing.Size(382, 22);
            this.tsmiFürAlleÜbernehmen.Text = "Diese Zuweisung für alle Unterwarengruppen übernehmen";
            this.tsmiFürAlleÜbernehmen.Click += new System.EventHandler(this.tsmiFürAlleÜbernehmen_Click);
            // 
            // ctrlWGPersonalgruppen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvWGPersonalgruppen);
            this.Name = "ctrlWGPersonalgruppen";
            this.Size = new System.Drawing.Size(880, 519);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public void clearPersonalgruppen()
        {
            this.lvWGPersonalgruppen.Items.Clear();
        }

        /// <summary>
        /// Changes that leave nothing selected are not forwarded, so subscribers are notified only
        /// while an item is selected.
        /// </summary>
        private void lvWGPersonalgruppen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvWGPersonalgruppen.SelectedItems.Count > 0)
            {
                if (this.OnSelectionChanged != null)
                {
                    this.OnSelectionChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// After the user confirms with Yes, the first selected item's row ID from its Tag, not its
        /// personnel-group ID, is sent with the child IDs.
        /// </summary>
        private void tsmiFürAlleÜbernehmen_Click(object sender, EventArgs e)
        {
            if ((this.lvWGPersonalgruppen.SelectedItems.Count > 0) && (MessageBox.Show("Möchten Sie die Zuweisung dieser Personalgruppe für alle Unterwarengruppen übernehmen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                if (!string.IsNullOrEmpty(this.sActWGChildIDs))
                {
                    GlobalData.DB.setPersonalgruppeToUnterwarengruppen(this.sActWGChildIDs, Convert.ToInt32(this.lvWGPersonalgruppen.SelectedItems[0].Tag));
                }
            }
        }

        public int selectedCount
        {
            get
            {
                return this.lvWGPersonalgruppen.SelectedItems.Count;
            }
        }

        /// <summary>
        /// Returns -1 when nothing is selected; with several items selected, only the first one is
        /// read.
        /// </summary>
        public int selectedID
        {
            get
            {
                if (this.lvWGPersonalgruppen.SelectedItems.Count > 0)
                {
                    return Convert.ToInt32(this.lvWGPersonalgruppen.SelectedItems[0].Tag);
                }
                return -1;
            }
        }

        public int selectedPersonalgruppenID
        {
            get
            {
                if (this.lvWGPersonalgruppen.SelectedItems.Count > 0)
                {
                    return Convert.ToInt32(this.lvWGPersonalgruppen.SelectedItems[0].Name);
                }
                return -1;
            }
        }

        /// <summary>
        /// Signature of the OnSelectionChanged event, which is always raised with this control as
        /// sender and empty EventArgs.
        /// </summary>
        public delegate void SelectionChanged(object sender, EventArgs e);
    }
}
