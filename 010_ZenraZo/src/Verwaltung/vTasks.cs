/*
 * Fills a checkable list with the rows from Automation.GetTasks and keeps each task's ID as text
 * in the item's Tag. New and edit open StatementNeuBearbeiten and reload after OK. Ticking a box
 * writes the Aktiv flag at once, and delete asks for confirmation first. The bLaden flag separates
 * check changes made by loading from those made by the user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraZo.BLL.Zugriff;
using ZenraZo.Controls;

namespace ZenraZo.Verwaltung
{
    /// <summary>
    /// Admin list of the scheduled mail tasks (MOD_AUTOMATION_TASKS), named in the embedded
    /// Verwaltung.xml. New and edit open StatementNeuBearbeiten; the check box of a row switches
    /// the task on or off (Aktiv). Every change raises Global.refreshTasks.
    /// </summary>
    public class vTasks : UserControl
    {
        private readonly ListView lvTasks = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, CheckBoxes = true };
        /// <summary>
        /// True only while loadTasks fills the list, so lvTasks_ItemChecked ignores checks that
        /// code sets.
        /// </summary>
        private bool bLaden = false;

        public vTasks()
        {
            ToolStrip ts = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            ts.Items.Add(new ToolStripButton("Neu", null, delegate { bearbeiten(null, Global.Formtyp.Neu); }));
            // The ID is passed as the Tag text; with no selection nothing happens.
            ts.Items.Add(new ToolStripButton("Bearbeiten", null, delegate { if (lvTasks.SelectedItems.Count > 0) bearbeiten(lvTasks.SelectedItems[0].Tag.ToString(), Global.Formtyp.Bearbeiten); }));
            ts.Items.Add(new ToolStripButton("Löschen", Properties.Resources.GlobalDelete, tsbtnLoeschen_Click));
            lvTasks.Columns.Add("Name", 250);
            lvTasks.Columns.Add("Betreff", 250);
            lvTasks.Columns.Add("Intervall", 150);
            lvTasks.DoubleClick += delegate { if (lvTasks.SelectedItems.Count > 0) bearbeiten(lvTasks.SelectedItems[0].Tag.ToString(), Global.Formtyp.Bearbeiten); };
            // Attached before the first loadTasks call, which is why loading must set bLaden.
            lvTasks.ItemChecked += lvTasks_ItemChecked;
            Controls.Add(lvTasks);
            Controls.Add(ts);
            // Loads once when the control is constructed; later loads follow each change.
            loadTasks();
        }

        private void loadTasks()
        {
            bLaden = true;
            lvTasks.Items.Clear();
            DataTable dt = Automation.GetTasks();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(row["Name"].ToString()) { Tag = row["ID"].ToString() };
                    item.SubItems.Add(row["Betreff"].ToString());
                    item.SubItems.Add(row["Intervall"].ToString());
                    // A null Aktiv counts as off.
                    item.Checked = row["Aktiv"] != DBNull.Value && Convert.ToBoolean(row["Aktiv"]);
                    lvTasks.Items.Add(item);
                }
            }
            bLaden = false;
        }

        private void bearbeiten(string sID, Global.Formtyp typ)
        {
            StatementNeuBearbeiten frm = new StatementNeuBearbeiten(sID, typ);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                loadTasks();
                Global.refreshTasks();
            }
        }

        private void lvTasks_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Skips check changes raised while loading, so loading never writes back.
            if (bLaden) return;
            // The Tag holds the ID as text, for example "12", which is parsed back to an int. The
            // new checked state is saved immediately, with no confirmation.
            Automation.UpdateTaskAktiv(int.Parse(e.Item.Tag.ToString()), e.Item.Checked);
            Global.refreshTasks();
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            if (lvTasks.SelectedItems.Count < 1) return;
            // Any answer other than Yes cancels the delete.
            if (MessageBox.Show("Möchten Sie den Task '" + lvTasks.SelectedItems[0].Text + "' wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Automation.DeleteTask(int.Parse(lvTasks.SelectedItems[0].Tag.ToString()));
            // Reloads the list and refreshes the tasks once the task is deleted.
            loadTasks();
            Global.refreshTasks();
        }
    }
}
