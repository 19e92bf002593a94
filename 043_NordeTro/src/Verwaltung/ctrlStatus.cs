/*
 * A user control that lists Status rows from NordeTro.BLL.Zugriff.Status in a read-only grid, with
 * toolbar buttons to add, edit and delete, and double-click to edit. The constructor loads data
 * immediately and then appends an unbound image column, whose picture CellFormatting chooses per
 * row from the hidden IsInitial value. The lastSelected index is shared by editing, deleting and
 * LoadStatus, so the previously edited row position is selected again after a reload. Deleting is
 * refused while Maengel rows still use the status.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NordeTro.BLL.Zugriff;

namespace NordeTro.Verwaltung
{
    public partial class ctrlStatus : UserControl
    {
        /// <summary>
        /// Display index of the row to select after each reload; starteBearbeitung sets it and a
        /// successful delete resets it to 0.
        /// </summary>
        private int lastSelected = 0;

        public ctrlStatus()
        {
            InitializeComponent();
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
                       System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                       null, this.DGV_Status, new object[] { true });

            // Binding happens before the Standartwert column is added, so the image column comes
            // after the bound columns.
            LoadStatus();

            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.Name = "Standartwert";
            DGV_Status.Columns.Add(imageColumn);
            this.DGV_Status.CellFormatting +=new DataGridViewCellFormattingEventHandler(DGV_Status_CellFormatting);
        }
        public void LoadStatus()
        {
            DataTable Status = NordeTro.BLL.Zugriff.Status.GetAllStatus();

            if (Status != null)
            {
                if (Status.Rows.Count > 0)
                {
                    this.DGV_Status.DataSource = Status;

                    DGV_Status.Columns["ID"].Visible = false;
                    DGV_Status.Columns["Bezeichnung"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    DGV_Status.Sort(DGV_Status.Columns[1], ListSortDirection.Ascending);

                    DGV_Status.Columns["IsInitial"].Visible = false;

                    // Selects by display index after sorting. For example, if row 3 was edited,
                    // row 3 of the newly sorted list is selected, which can be a different status
                    // if the edit changed its sort position.
                    DGV_Status.Rows[lastSelected].Selected = true;
                }
            }
        }

        private void DGV_Status_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only data cells of the image column are handled; header cells have RowIndex -1.
            if (e.RowIndex > -1 && e.ColumnIndex == DGV_Status.Columns["Standartwert"].Index)
            {
                if (DGV_Status["IsInitial", e.RowIndex].Value != null)
                {
                    // Lowercasing accepts both "True", which a bool gives, and "true". Any other
                    // value, such as the empty string from DBNull, leaves e.Value unset.
                    switch (DGV_Status["IsInitial", e.RowIndex].Value.ToString().ToLower())
                    {
                        case "false":
                            e.Value = Properties.Resources.Kasten;
                            break;
                        case "true":
                            e.Value = Properties.Resources.Haken;
                            break;
                    }
                }
            }
        }

        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            Forms.F_Status F_Status = new Forms.F_Status();
            if (F_Status.ShowDialog() == DialogResult.OK)
            {
                LoadStatus();
                // After the reload, the last displayed row in the grid's sorted order is selected.
                DGV_Status.Rows[DGV_Status.Rows.Count - 1].Selected = true;
            }
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            if (DGV_Status.SelectedRows.Count == 1 && MessageBox.Show("Wollen Sie diesen Status wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DataTable dtMaengel = Maengel.GetMangelbyStatusID(DGV_Status.SelectedRows[0].Cells["ID"].Value.ToString());

                if (dtMaengel.Rows.Count == 0)
                {
                    Status.DeleteStatusbyID(DGV_Status.SelectedRows[0].Cells["ID"].Value.ToString());
                    // Resets the reselection index so that it points at the first row once the
                    // list has shrunk.
                    lastSelected = 0;
                    LoadStatus();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, "Der Status kann nicht gelöscht werden da " + dtMaengel.Rows.Count + "Mängel diesem Status angehören. Sie können die Mängel löschen oder den Mängel einen anderen Status zuweisen um diesen zu löschen.", "Status kann nicht gelöscht werden", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        private void DGV_Status_DoubleClick(object sender, EventArgs e)
        {
            starteBearbeitung();
        }

        private void tsbtnBearbeiten_Click(object sender, EventArgs e)
        {
            starteBearbeitung();
        }

        private void starteBearbeitung()
        {
            if (DGV_Status.SelectedRows.Count == 1)
            {
                // Remembers the edited row's display index so that LoadStatus can select it again
                // after the dialog closes.
                lastSelected = DGV_Status.SelectedRows[0].Index;

                string ID = DGV_Status.SelectedRows[0].Cells["ID"].Value.ToString();
                Forms.F_Status F_Status = new Forms.F_Status(ID);
                if (F_Status.ShowDialog() == DialogResult.OK)
                {
                    LoadStatus();
                }
            }
        }

    }
}
