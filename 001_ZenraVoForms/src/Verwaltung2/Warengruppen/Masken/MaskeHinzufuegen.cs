/*
 * Shows a multi-select list of Masken and, on confirm, links each selected one to one or more
 * Warengruppen with increasing order numbers. One constructor serves a single group ID with a
 * supplied table, and the other serves a list of groups and loads the Masken of type "WG" itself.
 * The list items carry the Maske ID in Tag, which button1_Click reads back. In list mode each
 * group/Maske pair is written only if CheckMaskenByWarengruppen passes. In single-group mode every
 * selection is written and the cached group in GlobalData.Warengruppen is updated too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen.Masken
{
    public class MaskeHinzufuegen : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Rows must have "Name" and "ID" columns; each row becomes one list item.
        /// </summary>
        private DataTable hinzufuegbareMasken;
        private int selectedmaskenID;
        /// <summary>
        /// Target group for the single-group constructor; button1_Click uses it only when
        /// mSelectedWarengruppen is null or empty.
        /// </summary>
        private int wgID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private ZenraVo.CTR.ElnoNoListView lvMasken;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// Stays null after the single-group constructor, which sends button1_Click into its else
        /// branch.
        /// </summary>
        private List<ZenraVo.BLL.Warengruppe> mSelectedWarengruppen = null;
        private System.ComponentModel.IContainer components = null;

        public MaskeHinzufuegen(int pWGID, DataTable pHinzufuegbareMasken)
        {
            this.wgID = pWGID;
            this.hinzufuegbareMasken = pHinzufuegbareMasken;
            this.InitializeComponent();
            // KeyPreview is set to true in InitializeComponent, so this form-level handler sees
            // key presses even when the list has focus.
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
 
            foreach (DataRow row in this.hinzufuegbareMasken.Rows)
            {
                ZenraVo.CTR.ElnoNoListViewItem lvi = new ZenraVo.CTR.ElnoNoListViewItem(row["Name"].ToString());
                // The raw ID cell is kept in Tag and converted to int only when saving.
                lvi.Tag = row["ID"];
                this.lvMasken.Items.Add(lvi);
            }
            // Formatting and language switching run after the items exist, so they apply to the
            // filled form.
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        public MaskeHinzufuegen(List<ZenraVo.BLL.Warengruppe> pSelectedWarengruppen)
        {

            this.InitializeComponent();
            this.mSelectedWarengruppen = pSelectedWarengruppen;
            // If the query returns null, the dialog opens with an empty list.
            DataTable dt = GlobalData.DB.getMaskenByMaskentyp("WG");
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ZenraVo.CTR.ElnoNoListViewItem lvi = new ZenraVo.CTR.ElnoNoListViewItem(row["Name"].ToString());
                    lvi.Tag = row["ID"];
                    this.lvMasken.Items.Add(lvi);
                }
            }
            GlobalData.Feldformat.Format(this);

        }

        private void lvMasken_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An ID is stored only when exactly one item is selected; a multi-selection leaves the
            // previous value.
            if (this.lvMasken.SelectedItems.Count > 0 && this.lvMasken.SelectedItems.Count < 2)
            {
                this.selectedmaskenID = Convert.ToInt32(this.lvMasken.SelectedItems[0].Tag);
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {                       
            bool passed = true;
            if ((passed))
            {
                
                // Groups from the list constructor: a form is added to a group only where
                // CheckMaskenByWarengruppen passes.
                if (this.mSelectedWarengruppen != null && this.mSelectedWarengruppen.Count > 0)
                {
                    // The selected IDs are collected once, so the same selection is applied to
                    // every group in the loop.
                    int[] arrayMaskenId = new int[this.lvMasken.SelectedItems.Count];
                    for (int i = 0; i < this.lvMasken.SelectedItems.Count; i++)
                    {
                        arrayMaskenId[i] = Convert.ToInt32(this.lvMasken.SelectedItems[i].Tag);
                    }
                    
                    foreach (BLL.Warengruppe warengruppe in this.mSelectedWarengruppen)
                    {
                        if (warengruppe != null)
                        {
                            // The counter starts at the group's current highest order value and is
                            // raised before each insert. If the highest is 4 and two of three
                            // Masken pass, they get 5 and 6, and the rejected one uses no number.
                            int WGeintrag = GlobalData.DB.gethoechsteReihenfolgeOnWarengruppenMasken(warengruppe.ID);
                            foreach (int maskenId in arrayMaskenId)
                            {   
                                bool maskePassed = GlobalData.DB.CheckMaskenByWarengruppen(warengruppe.ID, maskenId);
                                if (maskePassed)
                                {
                                    WGeintrag++;
                                    GlobalData.DB.addMaskeToWarengruppe(maskenId, warengruppe.ID, WGeintrag);
                                }
                            }
                        }
                    }
                }
                else
                {
                    int[] arrayMaskenId = new int[this.lvMasken.SelectedItems.Count];
                    for (int i = 0; i < this.lvMasken.SelectedItems.Count; i++)
                    {
                        arrayMaskenId[i] = Convert.ToInt32(this.lvMasken.SelectedItems[i].Tag);
                    }
                    // Same numbering as above, but with no check, so every selected Maske gets the
                    // next number.
                    int WGeintrag = GlobalData.DB.gethoechsteReihenfolgeOnWarengruppenMasken(this.wgID);
                    foreach (int maskenId in arrayMaskenId)
                    {
                        WGeintrag++;
                        GlobalData.DB.addMaskeToWarengruppe(maskenId, this.wgID, WGeintrag);
                        // Keeps the in-memory group in step with the database row just added.
                        GlobalData.Warengruppen[this.wgID].ChangeMaskenzuordnung(maskenId);
                    }
                }
                // The dialog also closes when nothing was selected, and then nothing is written.
                this.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen511", GlobalData.CultureInfo));
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MaskeHinzufuegen_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool passed = true;
            if ((passed))
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen511", GlobalData.CultureInfo));
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and layout come from the resource file. The list uses Details view, full-row
        /// selection and owner drawing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskeHinzufuegen));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lvMasken = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lvMasken
            // 
            this.lvMasken.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
            this.lvMasken.FullRowSelect = true;
            resources.ApplyResources(this.lvMasken, "lvMasken");
            this.lvMasken.Name = "lvMasken";
            this.lvMasken.OwnerDraw = true;
            this.lvMasken.UseCompatibleStateImageBehavior = false;
            this.lvMasken.View = System.Windows.Forms.View.Details;
            this.lvMasken.SelectedIndexChanged += new System.EventHandler(this.lvMasken_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // MaskeHinzufuegen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lvMasken);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaskeHinzufuegen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaskeHinzufuegen_FormClosing);
            this.ResumeLayout(false);
        }

    }
}
