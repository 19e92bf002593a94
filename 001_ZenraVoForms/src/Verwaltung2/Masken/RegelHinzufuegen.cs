/*
 * Manages a list of rules, each made of a description, a tooltip hint and a regular expression,
 * letting the user add, edit and delete them. fillListView loads the rules from
 * GlobalData.DB.getRegeln into lvRegeln behind a bold placeholder item. Selecting an item fills
 * the three fields and sets myStatus, which btnSpeichern_Click later reads to choose between
 * addRegel and updateRegel. The form is put back into new-entry state with empty fields by
 * fillListView, by selecting the placeholder, and by button1_Click.
 */
using System;
using System.Windows.Forms;
using System.Data;

using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Masken
{
    public partial class RegelHinzufuegen : Form
    {
        string beschreibung;
        string hint;
        string regex;
        /// <summary>
        /// Set only when a stored rule is selected, and read by both updateRegel and deleteRegel.
        /// </summary>
        int ID;
        /// <summary>
        /// A single placeholder instance that lives for the whole form. Selection handlers
        /// recognise it with Equals, and fillListView re-adds it after every Clear.
        /// </summary>
        ListViewItem neueRegel;
        public enum Status
        {
            neu,
            aktualisieren
        }
        public Status myStatus;
        public RegelHinzufuegen()
        {
            InitializeComponent();

            KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
    	
		    neueRegel = new ListViewItem("[Neue Regel]");
            neueRegel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Bold);
            fillListView();
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        public void fillListView()
        {
            // Resetting the status and fields before reloading means that after a delete the form
            // is in new-entry state and no stale values are shown.
            myStatus = Status.neu;
            lvRegeln.Items.Clear();
            beschreibung = "";
            hint = "";
            regex = "";
            feldRegelBeschreibung.bindControl(beschreibung);
            feldAusdruck.bindControl(regex);
            feldRegelTooltip.bindControl(hint);
            DataTable Tab = GlobalData.DB.getRegeln();
            lvRegeln.Items.Add(neueRegel);
            foreach (DataRow rowLVEintrag in Tab.Rows)
            {
                ListViewItem neuerItem = new ListViewItem(rowLVEintrag["Beschreibung"].ToString());
                // The DataRow is kept in Tag so that selecting an item can read Beschreibung,
                // Hint, Regex and ID without another database query.
                neuerItem.Tag = rowLVEintrag;
                lvRegeln.Items.Add(neuerItem);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; in that case nothing changes and
            // the fields keep their last values.
            if (lvRegeln.SelectedItems.Count > 0)
            {
                if (lvRegeln.SelectedItems[0].Equals(neueRegel))
                {
                    myStatus = Status.neu;

                    beschreibung = "";
                    hint = "";
                    regex = "";
                    feldRegelBeschreibung.bindControl(beschreibung);
                    feldAusdruck.bindControl(regex);
                    feldRegelTooltip.bindControl(hint);
                }
                else
                {
                    myStatus = Status.aktualisieren;
                    DataRow selRegelRow = (DataRow)lvRegeln.SelectedItems[0].Tag;
                    beschreibung = selRegelRow["Beschreibung"].ToString();
                    hint = selRegelRow["Hint"].ToString();
                    regex = selRegelRow["Regex"].ToString();
                    ID = Convert.ToInt32(selRegelRow["ID"]);
                    feldRegelBeschreibung.bindControl(beschreibung);
                    feldAusdruck.bindControl(regex);
                    feldRegelTooltip.bindControl(hint);
                }
            }
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Only the description and tooltip fields are validated. An empty expression is not
            // rejected but confirmed below.
            if(feldRegelBeschreibung.IstKorrekt && feldRegelTooltip.IstKorrekt)
            {
                beschreibung = feldRegelBeschreibung.Wert.ToString();
                hint = feldRegelTooltip.Wert.ToString();
                regex = feldAusdruck.Wert.ToString();

                 
                // An empty expression needs a Yes answer. Answering No leaves the form open with
                // the entered values intact.
                if (regex.Length == 0)
                {
                    DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen424", GlobalData.CultureInfo), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (myStatus.Equals(Status.neu))
                            GlobalData.DB.addRegel(beschreibung, hint, regex);
                        else if (myStatus.Equals(Status.aktualisieren))
                            GlobalData.DB.updateRegel(ID, regex , hint , beschreibung);
                        Close();
                    }


                }
                else
                {
                    if (myStatus.Equals(Status.neu))
                        GlobalData.DB.addRegel(beschreibung, hint, regex);
                    else if (myStatus.Equals(Status.aktualisieren))
                        GlobalData.DB.updateRegel(ID, regex , hint , beschreibung);

                    Close();
                }

               
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvRegeln.SelectedItems.Count > 0 && !lvRegeln.SelectedItems[0].Equals(neueRegel))
            {
                // A rule that checkRegelOnFelder reports as still in use is never deleted; the
                // user only gets the Autogen428 message.
                if (!GlobalData.DB.checkRegelOnFelder(ID))
                {
                    // Button2 is the default, so pressing Enter answers No and nothing is deleted.
                    DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen425", GlobalData.CultureInfo) + lvRegeln.SelectedItems[0].Text + GlobalData.ResourceManager.GetString("Autogen426", GlobalData.CultureInfo) , GlobalData.ResourceManager.GetString("Autogen427", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        GlobalData.DB.deleteRegel(ID);
                        fillListView();
                    }
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen428", GlobalData.CultureInfo));
                }
            }

        }

        /// <summary>
        /// Switches to new-entry state without changing the list selection, so the highlighted item
        /// and the fields can disagree until the next selection.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            myStatus = Status.neu;

            beschreibung = "";
            hint = "";
            regex = "";
            feldRegelBeschreibung.bindControl(beschreibung);
            feldAusdruck.bindControl(regex);
            feldRegelTooltip.bindControl(hint);
        }


    }
}
