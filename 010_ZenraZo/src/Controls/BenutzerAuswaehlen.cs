/*
 * A modal dialog that lets the user tick any number of users from a list that
 * Automation.getBenutzer loads, narrowed by a filter text box. The caller sets sBenutzerIDs to a
 * semicolon-separated ID list before showing it, and Load pre-checks the matching rows.
 * checkedUser keeps the selection while the list view is rebuilt on every filter change, and
 * ItemCheck keeps it in step with the ticks. OK writes the keys back into sBenutzerIDs and closes
 * with DialogResult.OK.
 */
namespace ZenraZo.Controls {
    using System;
    using System.Text;
    using System.Drawing;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using ZenraZo.BLL.Zugriff;
    using System.ComponentModel;

    /// <summary>
    /// Benutzer auswaehlen
    /// </summary>
    public class BenutzerAuswaehlen : Form {

        #region Private-Properties
        private DataTable dtBenutzer;
        private IList<string> lstBenutzer;
        #endregion

        #region Controls
        private Button btnAbbrechen;
        private Button btnOK;
        private ListView lvBenutzer;
        private TextBox txtFilter;
        private Button btnDelete;
        private IContainer components = null;
        #endregion

        #region Public-Properties
        public int iTaskID = -1;
        /// <summary>
        /// Input and output of the dialog: after OK, selected keys 3 and 7 give "3;7;", each ID
        /// followed by a semicolon.
        /// </summary>
        public string sBenutzerIDs = "";
        #endregion

        /// <summary>
        /// Selection that outlives list rebuilds, keyed by the parsed user ID, with "Nachname,
        /// Vorname" as the value.
        /// </summary>
        private Dictionary<int, string> checkedUser = new Dictionary<int, string>();

        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public BenutzerAuswaehlen() {
            InitializeComponent();
        }

        /// <summary>
        /// Ressourcen freigeben
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Eventhandling

        /// <summary>
        /// OK-Button
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // Built from checkedUser, not from the visible items, so users hidden by the current
            // filter stay selected.
            sBenutzerIDs = "";
            foreach(var user in checkedUser) {
                sBenutzerIDs += user.Key.ToString() + ";";
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Abbrechen-Click-Event
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Laden Formular
        /// </summary>
        private void BenutzerAuswaehlen_Load(object sender, EventArgs e) {
            lvBenutzer.Items.Clear();
            // "3;7;" splits into "3", "7" and "", and an empty default gives a single ""; the
            // empty entries match no row ID.
            string[] liste = sBenutzerIDs.Split(';');
            lstBenutzer = liste;
            dtBenutzer = Automation.getBenutzer(true);
            foreach (DataRow row in dtBenutzer.Rows) {
                ListViewItem item = new ListViewItem();
                string id = row["ID"].ToString();
                string sVorname = row["Vorname"].ToString();
                string sNachname = row["Nachname"].ToString();
                ListViewItem benutzerItem = new ListViewItem(sNachname + ", " + sVorname);
                benutzerItem.Tag = id;
                // Matching compares strings, so the ID text must equal row["ID"].ToString()
                // exactly; the tick is then recorded in checkedUser directly.
                if (lstBenutzer.Contains(id)) {
                    benutzerItem.Checked = true;
                    int intId = 0;
                    if (int.TryParse(id, out intId)) {
                        checkedUser.Add(intId, sNachname + ", " + sVorname);
                    }
                }
                lvBenutzer.Items.Add(benutzerItem);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e) {
        }

        #endregion

        #region Private-Methods

        /// <summary>
        /// LoadListView
        /// </summary>
        private void LoadListView(string filter) {
            lvBenutzer.Items.Clear();
            //check filter for special chars
            filter = RemoveSpecialCharacters(filter);

            // The filter was stripped first, so quotes and LIKE wildcards cannot change the Select
            // expression; an empty filter gives like '%%', which matches any name.
            DataRow[] benutzer = dtBenutzer.Select("Vorname like '%" + filter + "%' OR Nachname like '%" + filter + "%'", "Nachname ASC");
            if (benutzer.Length > 0) {
                foreach (DataRow row in benutzer) {
                    string id = row["ID"].ToString();
                    string sVorname = row["Vorname"].ToString();
                    string sNachname = row["Nachname"].ToString();
                    ListViewItem benutzerItem = new ListViewItem(sNachname + ", " + sVorname);
                    benutzerItem.Tag = id;

                    //user checked?
                    if(checkedUser.ContainsKey(int.Parse(id))) {
                        // Restores the tick from checkedUser, because clearing the items discarded
                        // it.
                        benutzerItem.Checked = true;
                    }

                    lvBenutzer.Items.Add(benutzerItem);
                }
            }
        }
        #endregion

        private void lvBenutzer_ItemChecked(object sender, ItemCheckedEventArgs e) {
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so e.CurrentValue holds the old state:
        /// Unchecked means the item is being ticked. The ContainsKey guards make a repeated add or
        /// remove harmless, and a non-numeric Tag leaves usrId at 0.
        /// </summary>
        private void lvBenutzer_ItemCheck(object sender, ItemCheckEventArgs e) {
            int usrId = 0;
            object id = lvBenutzer.Items[e.Index].Tag;
            int.TryParse(id.ToString(), out usrId);
            //user wird selektiert
            if (e.CurrentValue == CheckState.Unchecked) {
                if (checkedUser.ContainsKey(usrId) == false)
                {
                    checkedUser.Add(usrId,lvBenutzer.Items[e.Index].Text);
                }
                //user wird deselektiert
            } else if (e.CurrentValue == CheckState.Checked) {
                if (checkedUser.ContainsKey(usrId) == true) {
                    checkedUser.Remove(usrId);
                }
            } 
        }

        /// <summary>
        /// Clearing non-empty text already raises TextChanged and a reload, so this call reloads
        /// the full list a second time.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            txtFilter.Text = "";
            LoadListView("");
        }

        /// <summary>
        /// Each keystroke rebuilds the list from dtBenutzer, which Load must have filled.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e) {
            LoadListView(txtFilter.Text);
        }

        /// <summary>
        /// Filter allows only a-z, A-Z, 0-9, '.', '_' and '-'
        /// </summary>
        private string RemoveSpecialCharacters(string str) {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str) {
                // Only ASCII letters, digits and '.', '_', '-' pass, so umlauts are dropped:
                // "Müller" filters as "Mller".
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_' || c == '-') {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        #region Designer

        /// <summary>
        /// Builds the fixed 330x300 dialog and wires each control event to the handlers above.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BenutzerAuswaehlen));
            this.btnAbbrechen = new Button();
            this.btnOK = new Button();
            this.lvBenutzer = new ListView();
            this.txtFilter = new TextBox();
            this.btnDelete = new Button();
            this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAbbrechen.Location = new Point(227, 227);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(75, 23);
            this.btnAbbrechen.TabIndex = 10;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(146, 227);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lvBenutzer
            // 
            this.lvBenutzer.CheckBoxes = true;
            this.lvBenutzer.Location = new Point(13, 40);
            this.lvBenutzer.Name = "lvBenutzer";
            this.lvBenutzer.Size = new Size(288, 170);
            this.lvBenutzer.TabIndex = 11;
            this.lvBenutzer.UseCompatibleStateImageBehavior = false;
            this.lvBenutzer.View = View.List;
            this.lvBenutzer.ItemCheck += new ItemCheckEventHandler(this.lvBenutzer_ItemCheck);
            this.lvBenutzer.ItemChecked += new ItemCheckedEventHandler(this.lvBenutzer_ItemChecked);
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(13, 13);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(260, 20);
            this.txtFilter.TabIndex = 12;
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ZenraZo.Properties.Resources.GlobalDelete;
            this.btnDelete.Location = new Point(279, 11);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(22, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // BenutzerAuswaehlen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(314, 261);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.lvBenutzer);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new Size(330, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(330, 300);
            this.Name = "BenutzerAuswaehlen";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Benutzer auswählen";
            this.Load += new EventHandler(this.BenutzerAuswaehlen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
