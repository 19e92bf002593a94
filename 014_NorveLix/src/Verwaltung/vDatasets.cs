/*
 * Lists the datasets of the report type picked in the tool strip combo box, showing name and
 * description, with each row's ID kept as text in the item's Tag. The combo holds the names of the
 * Global.ReportTyp members, and its text is what Berichte.GetDatasets receives. The list reloads
 * when the type changes, after an edit dialog closes, and whenever Global.RefreshDatasets fires;
 * the control stays subscribed to that event until it is disposed. Delete works from the selected
 * item's Tag and text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorveLix.BLL.Zugriff;
using NorveLix.Controls;

namespace NorveLix.Verwaltung
{
    /// <summary>
    /// Admin list of the List &amp; Label reports (MOD_BERICHTE_DATASETS) of one report type. New
    /// and edit open DatasetNeuBearbeiten, which saves the dataset, its tables and its layout and
    /// raises Global.RefreshDatasets. Delete removes the dataset with its tables and its
    /// TBL_BERICHTE entry.
    /// </summary>
    public class vDatasets : UserControl
    {
        private readonly ToolStripComboBox tscbTyp = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ListView lvDatasets = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        public vDatasets()
        {
            ToolStrip ts = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            ts.Items.Add(new ToolStripLabel("Typ"));
            ts.Items.Add(tscbTyp);
            // Unlike edit, no reload follows this dialog here; the list only changes through the
            // RefreshDatasets handler.
            ts.Items.Add(new ToolStripButton("Neu", Properties.Resources.add, delegate { new DatasetNeuBearbeiten(null, Global.Formtyp.Neu).ShowDialog(); }));
            ts.Items.Add(new ToolStripButton("Bearbeiten", Properties.Resources.edit, delegate { bearbeiten(); }));
            ts.Items.Add(new ToolStripButton("Löschen", Properties.Resources.delete, tsbtnLoeschen_Click));
            lvDatasets.Columns.Add("Name", 250);
            lvDatasets.Columns.Add("Beschreibung", 400);
            lvDatasets.DoubleClick += delegate { bearbeiten(); };
            Controls.Add(lvDatasets);
            Controls.Add(ts);
            foreach (object oTyp in Enum.GetValues(typeof(Global.ReportTyp)))
                tscbTyp.Items.Add(oTyp.ToString());
            tscbTyp.SelectedIndexChanged += delegate { loadDatasets(); };
            // The handler is attached first, so setting the index fires SelectedIndexChanged and
            // loads the first type's datasets.
            tscbTyp.SelectedIndex = 0;
            Global.RefreshDatasets += loadDatasets;
            // Unsubscribing on Disposed stops Global.RefreshDatasets from still calling
            // loadDatasets on a disposed control.
            Disposed += delegate { Global.RefreshDatasets -= loadDatasets; };
        }

        private void loadDatasets()
        {
            lvDatasets.Items.Clear();
            DataTable dt = Berichte.GetDatasets(tscbTyp.Text);
            // The list was cleared above, so a null table leaves it empty.
            if (dt == null) return;
            foreach (DataRow row in dt.Rows)
            {
                // The ID travels as text: bearbeiten hands it to the dialog as a string and delete
                // parses it back with int.Parse.
                ListViewItem item = new ListViewItem(row["NAME"].ToString()) { Tag = row["ID"].ToString() };
                item.SubItems.Add(row["BESCHREIBUNG"].ToString());
                lvDatasets.Items.Add(item);
            }
        }

        private void bearbeiten()
        {
            if (lvDatasets.SelectedItems.Count < 1) return;
            new DatasetNeuBearbeiten(lvDatasets.SelectedItems[0].Tag.ToString(), Global.Formtyp.Bearbeiten).ShowDialog();
            // Reloads whatever the dialog returned, so a cancelled edit also refreshes the list.
            loadDatasets();
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            if (lvDatasets.SelectedItems.Count < 1) return;
            // The name is read once because both the prompt and DeleteBericht use it; that last
            // delete goes by name, not by ID.
            string sName = lvDatasets.SelectedItems[0].Text;
            if (MessageBox.Show("Möchten Sie den Bericht '" + sName + "' wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            int iID = int.Parse(lvDatasets.SelectedItems[0].Tag.ToString());
            // The dataset's tables are deleted first, then the dataset, then the report entry by
            // name.
            DataTable dtTabellen = Berichte.GetTabellen(iID);
            if (dtTabellen != null)
                foreach (DataRow row in dtTabellen.Rows)
                    Berichte.DeleteTabelle((int)row["ID"]);
            Berichte.DeleteDataset(iID);
            Berichte.DeleteBericht(sName);
            Global.refreshDatasets();
        }
    }
}
