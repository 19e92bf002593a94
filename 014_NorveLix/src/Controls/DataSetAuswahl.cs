/*
 * Lets the user pick one report kind from Global.StandardTypen and tick the standard tables listed
 * for it. Each change of kind replaces _dtStandard with the matching table from Datasets.Datasets
 * and rebuilds the list, whose items keep their source rows in Tag. OK copies the ticked rows into
 * dtResult, and Cancel leaves dtResult null.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorveLix.Controls
{
    /// <summary>
    /// Offers the standard tables of one report kind (Datasets.Datasets) for a dataset. After OK,
    /// dtResult holds the ticked rows with their Name, Beschreibung and Wert (the SQL).
    /// </summary>
    public class DataSetAuswahl : Form
    {
        private readonly ComboBox cbTyp = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ListView lvTabellen = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true };
        /// <summary>
        /// Holds the rows of the current kind. The list items' Tag values point into this table, so
        /// it is only replaced together with a rebuild of the list.
        /// </summary>
        private DataTable _dtStandard = new DataTable();

        public DataTable dtResult;

        public DataSetAuswahl()
        {
            Text = "Standardtabellen";
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 400;
            lvTabellen.Columns.Add("Tabellenname", 200);
            lvTabellen.Columns.Add("Beschreibung", 360);
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK" };
            ok.Click += ok_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(lvTabellen);
            Controls.Add(cbTyp);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            // Fills the combo box with the enum values themselves, so SelectedItem can be cast
            // back to Global.StandardTypen.
            foreach (object oTyp in Enum.GetValues(typeof(Global.StandardTypen)))
                cbTyp.Items.Add(oTyp);
            cbTyp.SelectedIndexChanged += cbTyp_SelectedIndexChanged;
            // Set after the handler is attached, so the first kind's tables show when the dialog
            // opens.
            cbTyp.SelectedIndex = 0;
        }

        private void cbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((Global.StandardTypen)cbTyp.SelectedItem)
            {
                case Global.StandardTypen.Inventardetails: _dtStandard = Datasets.Datasets.GetInventarData(); break;
                case Global.StandardTypen.Personaldetails: _dtStandard = Datasets.Datasets.GetPersonalData(); break;
                case Global.StandardTypen.Prüfungsdetails: _dtStandard = Datasets.Datasets.GetPruefungData(); break;
                case Global.StandardTypen.BrandschauDetails: _dtStandard = Datasets.Datasets.GetBrandschauData(); break;
                case Global.StandardTypen.Lehrgangsdetails: _dtStandard = Datasets.Datasets.GetLehrgangData(); break;
                // An unknown kind yields an empty table without columns, which gives an empty
                // list.
                default: _dtStandard = new DataTable(); break;
            }
            lvTabellen.Items.Clear();
            foreach (DataRow dr in _dtStandard.Rows)
            {
                // Every table starts ticked.
                ListViewItem item = new ListViewItem(dr["Name"].ToString()) { Checked = true, Tag = dr };
                item.SubItems.Add(dr["Beschreibung"].ToString());
                lvTabellen.Items.Add(item);
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Clone copies only the columns, so dtResult has the schema of the current kind;
            // ImportRow then adds a copy of each ticked row. If nothing is ticked, dtResult is an
            // empty table.
            dtResult = _dtStandard.Clone();
            foreach (ListViewItem item in lvTabellen.CheckedItems)
                dtResult.ImportRow((DataRow)item.Tag);
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
