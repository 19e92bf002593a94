/*
 * A user control that lists Mangeltyp rows from NordeTro.BLL.Zugriff.Mangeltypen in a read-only
 * grid, with toolbar buttons to add, edit and delete them. Add and edit open F_Bezeichnung in
 * Mangeltyp mode and reload the grid only when the dialog returns OK. Deleting asks for
 * confirmation first and is refused while any Maengel rows still reference the type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NordeTro.BLL.Zugriff;

namespace NordeTro.Verwaltung
{
    public partial class ctrlMangeltypen : UserControl
    {
        public ctrlMangeltypen()
        {
            InitializeComponent();
            // Sets the grid's non-public DoubleBuffered property through reflection, since it
            // cannot be set from outside DataGridView; this reduces flicker when the grid
            // repaints.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
                                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                                   null, this.DGV_Mangeltypen, new object[] { true });

        }
        public void LoadMangeltypen()
        {
            DataTable Mangeltypen = NordeTro.BLL.Zugriff.Mangeltypen.GetAllMangeltypen();

            // With a null or empty table the DataSource is left unchanged, so the grid keeps
            // whatever it showed before.
            if (Mangeltypen != null)
            {
                if (Mangeltypen.Rows.Count > 0)
                {
                    this.DGV_Mangeltypen.DataSource = Mangeltypen;

                    // The ID column stays bound but hidden, because the edit and delete handlers
                    // read the selected row's ID from it.
                    DGV_Mangeltypen.Columns["ID"].Visible = false;
                    DGV_Mangeltypen.Columns["Bezeichnung"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    DGV_Mangeltypen.Sort(DGV_Mangeltypen.Columns[1], ListSortDirection.Ascending);
                }
            }
        }

        private void tsbtnNeu_Click(object sender, EventArgs e)
        {
            Forms.F_Bezeichnung F_Mangeltyp = new Forms.F_Bezeichnung(Forms.F_Bezeichnung.DataTyp.Mangeltyp);
            if (F_Mangeltyp.ShowDialog() == DialogResult.OK)
            {
                LoadMangeltypen();
            }
        }

        private void tsbtnBearbeiten_Click(object sender, EventArgs e)
        {
            if (DGV_Mangeltypen.SelectedRows.Count == 1)
            {
                // MultiSelect is off, so at most one row is selected here.
                string ID = DGV_Mangeltypen.SelectedRows[0].Cells["ID"].Value.ToString();
                Forms.F_Bezeichnung F_Mangeltyp = new Forms.F_Bezeichnung(ID, Forms.F_Bezeichnung.DataTyp.Mangeltyp);
                if (F_Mangeltyp.ShowDialog() == DialogResult.OK)
                {
                    LoadMangeltypen();
                }
            }
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            if (DGV_Mangeltypen.SelectedRows.Count == 1 && MessageBox.Show("Wollen Sie diesen Mangeltyp wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The delete only runs when this lookup returns no rows; otherwise the message
                // reports the count.
                DataTable dtMaengel = Maengel.GetMangelbyMangeltypID(DGV_Mangeltypen.SelectedRows[0].Cells["ID"].Value.ToString());

                if (dtMaengel.Rows.Count == 0)
                {
                    Mangeltypen.DeleteMangeltypbyID(DGV_Mangeltypen.SelectedRows[0].Cells["ID"].Value.ToString());

                    LoadMangeltypen();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, "Der Mangeltyp kann nicht gelöscht werden da " + dtMaengel.Rows.Count + " Mängel diesem Typ angehören. Sie können die Mängel löschen oder einen den Mängel einen anderen Typ zuweisen um diesen zu löschen.", "Mangeltyp kann nicht gelöscht werden", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        private void ctrlMangeltypen_Load(object sender, EventArgs e)
        {
            // The first load runs on the Load event, not in the constructor.
            LoadMangeltypen();
        }

    }
}
