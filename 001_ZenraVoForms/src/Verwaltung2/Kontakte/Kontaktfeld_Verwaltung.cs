/*
 * Lists the contact fields from GlobalData.DB in a list view and lets the user create, edit and
 * delete them through a toolbar. filterListView is the single point that reloads the table from
 * the database and rebuilds the list; the create, edit and delete actions call it again after a
 * successful change. Selecting a list item stores that item's DataRow in selectedKontaktfelder,
 * which the edit and delete actions then use. The edit and delete buttons are enabled only while
 * an item is selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2.Kontakte
{
    /// <summary>
    /// Mithilfe dieses Controls kann der Nutzer Kontaktfelder verwalten.
    /// Er kann neue Kontaktfelder anlegen, bestehende Kontaktfelder ändern und Kontaktfelder löschen. 
    /// </summary>
    public class Kontaktfeld_Verwaltung : System.Windows.Forms.UserControl
    {
        #region Variablendeklarationen

        /// <summary>
        /// Table last loaded from the database by filterListView; each list item's Tag points to
        /// one of its rows.
        /// </summary>
        private DataTable dtKontaktfelder;
        /// <summary>
        /// Row of the most recently selected list item; it is set on selection but not cleared when
        /// the selection goes away.
        /// </summary>
        private DataRow selectedKontaktfelder;

        public ImageList imgList;

        #endregion

        #region Konstruktoren und Destruktoren

        /// <summary>
        /// Konstruktor um ein neues Control anzulegen, in dem Kontaktfelder verwaltet werden können
        /// </summary>
        public Kontaktfeld_Verwaltung()
        {
            // Must run before filterListView, which fills lvKontaktfelder and changes the toolbar
            // buttons that are created here.
            InitializeComponent();

            // An empty filter matches every name, so the control starts with all contact fields
            // listed.
            filterListView("");

            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Makes the toolbar visible and lets the list take up all remaining space in the control.
        /// </summary>
        public void SetControl()
        {
            toolStripKontaktfeld.Visible = true;
            lvKontaktfelder.Dock = DockStyle.Fill;
        }

        #endregion

        #region Methodendeklarationen

        /// <summary>
        /// A filter starting with "%" matches names that contain the rest of the text; any other
        /// filter matches names that begin with it, ignoring case. For example, "%mail" keeps
        /// "E-Mail" and "tel" keeps "Telefon"; both "" and "%" keep every row.
        /// </summary>
        public void filterListView(String filter)
        {
            lvKontaktfelder.Items.Clear();

            // Reloads from the database on each call, so the list also shows changes made by the
            // edit dialog.
            this.dtKontaktfelder = GlobalData.DB.getKontaktfelder();

            foreach(DataRow courseRow in dtKontaktfelder.Rows)
            {
                CTR.ElnoNoListViewItem item = new CTR.ElnoNoListViewItem(courseRow["TypBezeichnung"].ToString());
                item.Tag = courseRow;

                if(!filter.StartsWith("%"))
                {
                    if(courseRow["TypBezeichnung"].ToString().ToUpper().StartsWith(filter.ToUpper()))
                    {
                        item.ImageIndex = 0;
                        item.StateImageIndex = 0;
                        lvKontaktfelder.Items.Add(item);
                    }
                }
                else
                {
                    if(courseRow["TypBezeichnung"].ToString().ToUpper().Contains(filter.Substring(1).ToUpper()))
                    {
                        item.ImageIndex = 0;
                        item.StateImageIndex = 0;
                        lvKontaktfelder.Items.Add(item);
                    }
                }
            }

            // After the rebuild no item is selected, so the buttons that need a selection are
            // turned off.
            tsbtnKontaktfeldAendern.Enabled = false;
            tsbtnKontaktfeldLoeschen.Enabled = false;
        }

        #endregion

        #region Eventdeklarationen
        #region Dispose und Designer

        private void DisposeEventHandler()
        {
        }

        #endregion

        private void lvKontaktfelder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lvKontaktfelder.SelectedItems.Count > 0)
            {
                // The Tag set in filterListView holds the DataRow, which is cast back here.
                this.selectedKontaktfelder = (DataRow)lvKontaktfelder.SelectedItems[0].Tag;

                tsbtnKontaktfeldAendern.Enabled = true;
                tsbtnKontaktfeldLoeschen.Enabled = true;
            }
            else
            {
                tsbtnKontaktfeldAendern.Enabled = false;
                tsbtnKontaktfeldLoeschen.Enabled = false;
            }
        }
        private void tsbtnNeueKontaktfeld_Click(object sender, EventArgs e)
        {
            NeuesKontaktfeld();
        }
        private void tsbtnKontaktfeldAendern_Click(object sender, EventArgs e)
        {
            KontaktfeldAendern();
        }
        private void tsbtnKontaktfeldLoeschen_Click(object sender, EventArgs e)
        {
            KontaktfeldLoeschen();
        }
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Text with an apostrophe only changes the colour and does not filter, so the list
            // keeps its previous contents.
            if(tstxtSuchen.Text.Trim().Length > 0)
            {
                if(!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;

                    String filter = tstxtSuchen.Text;
                    filterListView(filter);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                // Whitespace-only text is passed on untrimmed, so "  " matches only names that
                // begin with two spaces.
                tstxtSuchen.BackColor = Color.White;

                String filter = tstxtSuchen.Text;
                filterListView(filter);
            }
        }

        private void NeuesKontaktfeld()
        {
            KontaktfeldVerwalten kontaktfeldVerwalten = new KontaktfeldVerwalten();
            kontaktfeldVerwalten.ShowDialog();

            // The list is reloaded only when the dialog closes with OK; a cancelled dialog leaves
            // it unchanged.
            if(kontaktfeldVerwalten.DialogResult == DialogResult.OK)
            {
                this.filterListView("");
            }
        }

        private void KontaktfeldLoeschen()
        {
            if(lvKontaktfelder.SelectedItems.Count > 0)
            {
                // Deletion only runs when exactly one item is selected; with several selected,
                // nothing happens.
                if(lvKontaktfelder.SelectedItems.Count == 1)
                {
                    if(selectedKontaktfelder != null)
                    {
                        Int32 RessourceID = Convert.ToInt32(selectedKontaktfelder["ID"].ToString());
                        if(MessageBox.Show("Soll das Kontaktfelder '" + selectedKontaktfelder["TypBezeichnung"].ToString() + "' entgültig gelöscht werden?", "Kontaktfeld löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            int kontaktfeldID = Convert.ToInt32(selectedKontaktfelder["ID"].ToString());
                            // Counts the contacts that use this field, so the user can be warned
                            // before their entries are lost.
                            int anzahlKontaktenNummmern = GlobalData.DB.getCountKontakteNummernByKontaktfeldID(kontaktfeldID);

                            
                            if (anzahlKontaktenNummmern > 0)                            
                            {
                                DialogResult res = MessageBox.Show("Das Kontaktfeld ist in " + anzahlKontaktenNummmern + " Kontakten in Verwendung. Wollen Sie es wirklich löschen?\nSämtliche Einträge gehen dann verloren, dies kann nicht rückgängig gemacht werden.", "Kontaktfeld löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                // Saying No to the second question cancels the deletion entirely,
                                // even though the first question was answered Yes.
                                if (res != DialogResult.Yes) return;
                            }

                            // Reloading after the delete removes the item and disables the edit
                            // and delete buttons.
                            GlobalData.DB.deleteKontaktfeld(kontaktfeldID);
                            this.filterListView("");
                        }
                    }
                }
            }
        }

        private void KontaktfeldAendern()
        {
            if(lvKontaktfelder.SelectedItems.Count > 0)
            {
                // Opens the dialog with the stored row; the guard above ensures an item is
                // currently selected.
                KontaktfeldVerwalten kontaktfeldVerwalten = new KontaktfeldVerwalten(this.selectedKontaktfelder);
                kontaktfeldVerwalten.ShowDialog();

                if(kontaktfeldVerwalten.DialogResult == DialogResult.OK)
                {
                    this.filterListView("");
                }
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Called before the designer components are disposed.
            this.DisposeEventHandler();

            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripKontaktfeld = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueKontaktfeld = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKontaktfeldAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKontaktfeldLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblKontaktfeldSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.lvKontaktfelder = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStripKontaktfeld.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripKontaktfeld
            // 
            this.toolStripKontaktfeld.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripKontaktfeld.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueKontaktfeld,
            this.toolStripSeparator1,
            this.tsbtnKontaktfeldAendern,
            this.toolStripSeparator2,
            this.tsbtnKontaktfeldLoeschen,
            this.toolStripSeparator3,
            this.tslblKontaktfeldSuchen,
            this.tstxtSuchen});
            this.toolStripKontaktfeld.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripKontaktfeld.Location = new System.Drawing.Point(0, 0);
            this.toolStripKontaktfeld.Name = "toolStripKontaktfeld";
            this.toolStripKontaktfeld.Size = new System.Drawing.Size(867, 25);
            this.toolStripKontaktfeld.TabIndex = 8;
            this.toolStripKontaktfeld.Text = "toolStrip1";
            // 
            // tsbtnNeueKontaktfeld
            // 
            this.tsbtnNeueKontaktfeld.Image = global::ZenraVo.Properties.Resources.add;
            this.tsbtnNeueKontaktfeld.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeueKontaktfeld.Name = "tsbtnNeueKontaktfeld";
            this.tsbtnNeueKontaktfeld.Size = new System.Drawing.Size(133, 22);
            this.tsbtnNeueKontaktfeld.Text = "Kontaktfeld anlegen";
            this.tsbtnNeueKontaktfeld.Click += new System.EventHandler(this.tsbtnNeueKontaktfeld_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnKontaktfeldAendern
            // 
            this.tsbtnKontaktfeldAendern.Enabled = false;
            this.tsbtnKontaktfeldAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnKontaktfeldAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontaktfeldAendern.Name = "tsbtnKontaktfeldAendern";
            this.tsbtnKontaktfeldAendern.Size = new System.Drawing.Size(147, 22);
            this.tsbtnKontaktfeldAendern.Text = "Kontaktfeld bearbeiten";
            this.tsbtnKontaktfeldAendern.Click += new System.EventHandler(this.tsbtnKontaktfeldAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnKontaktfeldLoeschen
            // 
            this.tsbtnKontaktfeldLoeschen.Enabled = false;
            this.tsbtnKontaktfeldLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnKontaktfeldLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontaktfeldLoeschen.Name = "tsbtnKontaktfeldLoeschen";
            this.tsbtnKontaktfeldLoeschen.Size = new System.Drawing.Size(132, 22);
            this.tsbtnKontaktfeldLoeschen.Text = "Kontaktfeld löschen";
            this.tsbtnKontaktfeldLoeschen.Click += new System.EventHandler(this.tsbtnKontaktfeldLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblKontaktfeldSuchen
            // 
            this.tslblKontaktfeldSuchen.Name = "tslblKontaktfeldSuchen";
            this.tslblKontaktfeldSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblKontaktfeldSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // lvKontaktfelder
            // 
            this.lvKontaktfelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvKontaktfelder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKontaktfelder.FullRowSelect = true;
            this.lvKontaktfelder.Location = new System.Drawing.Point(0, 25);
            this.lvKontaktfelder.Name = "lvKontaktfelder";
            this.lvKontaktfelder.OwnerDraw = true;
            this.lvKontaktfelder.Size = new System.Drawing.Size(867, 526);
            this.lvKontaktfelder.TabIndex = 9;
            this.lvKontaktfelder.UseCompatibleStateImageBehavior = false;
            this.lvKontaktfelder.View = System.Windows.Forms.View.Details;
            this.lvKontaktfelder.SelectedIndexChanged += new System.EventHandler(this.lvKontaktfelder_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 172;
            // 
            // Kontaktfeld_Verwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvKontaktfelder);
            this.Controls.Add(this.toolStripKontaktfeld);
            this.Name = "Kontaktfeld_Verwaltung";
            this.Size = new System.Drawing.Size(867, 551);
            this.toolStripKontaktfeld.ResumeLayout(false);
            this.toolStripKontaktfeld.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStripKontaktfeld;
        private ToolStripButton tsbtnNeueKontaktfeld;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnKontaktfeldAendern;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnKontaktfeldLoeschen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel tslblKontaktfeldSuchen;
        private ToolStripTextBox tstxtSuchen;
        private CTR.ElnoNoListView lvKontaktfelder;
        private ColumnHeader columnHeader1;
        private System.ComponentModel.IContainer components = null;
    }
}
