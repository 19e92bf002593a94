/*
 * Lists the saved statements by key and description, with each row's ID kept as text in the item's
 * Tag, loaded once in the constructor. New and edit both go through bearbeiten, where a null ID
 * means a new statement. Only an OK result reloads the list and calls Global.refreshStatements, so
 * a cancelled dialog leaves everything as it was. Delete asks first, removes the statement by its
 * parsed ID, then reloads in the same order. loadStatements is private and subscribes to nothing,
 * so the list only changes through this control's own actions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorveLix.BLL.Zugriff;

namespace NorveLix.Verwaltung
{
    /// <summary>
    /// Admin list of the saved SQL statements (MOD_BERICHTE_STATEMENTS) that the plugin tab and
    /// the widget run. New and edit open StatementNeuBearbeiten; every change makes the plugin
    /// tab reload its list through Global.refreshStatements.
    /// </summary>
    public class vStatements : UserControl
    {
        private readonly ListView lvStatements = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        public vStatements()
        {
            ToolStrip ts = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            ts.Items.Add(new ToolStripButton("Neu", Properties.Resources.add, delegate { bearbeiten(null); }));
            // With nothing selected the button does nothing.
            ts.Items.Add(new ToolStripButton("Bearbeiten", Properties.Resources.edit, delegate { if (lvStatements.SelectedItems.Count > 0) bearbeiten(lvStatements.SelectedItems[0].Tag.ToString()); }));
            ts.Items.Add(new ToolStripButton("Löschen", Properties.Resources.delete, tsbtnLoeschen_Click));
            lvStatements.Columns.Add("Schlüssel", 250);
            lvStatements.Columns.Add("Beschreibung", 400);
            lvStatements.DoubleClick += delegate { if (lvStatements.SelectedItems.Count > 0) bearbeiten(lvStatements.SelectedItems[0].Tag.ToString()); };
            Controls.Add(lvStatements);
            Controls.Add(ts);
            loadStatements();
        }

        private void loadStatements()
        {
            lvStatements.Items.Clear();
            DataTable dt = Berichte.GetStatements();
            // The list was cleared above, so a null table leaves it empty.
            if (dt == null) return;
            foreach (DataRow row in dt.Rows)
            {
                // The ID is stored as text; delete parses it back with int.Parse.
                ListViewItem item = new ListViewItem(row["SCHLUESSEL"].ToString()) { Tag = row["ID"].ToString() };
                item.SubItems.Add(row["BESCHREIBUNG"].ToString());
                lvStatements.Items.Add(item);
            }
        }

        private void bearbeiten(string sID)
        {
            StatementNeuBearbeiten frm = new StatementNeuBearbeiten(sID);
            // Any result other than OK skips both the local reload and the global refresh.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                loadStatements();
                Global.refreshStatements();
            }
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            if (lvStatements.SelectedItems.Count < 1) return;
            if (MessageBox.Show("Möchten Sie die Abfrage '" + lvStatements.SelectedItems[0].Text + "' wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Berichte.DeleteStatement(int.Parse(lvStatements.SelectedItems[0].Tag.ToString()));
            loadStatements();
            // The local list is reloaded first, then the other views are told through
            // Global.refreshStatements.
            Global.refreshStatements();
        }
    }
}
