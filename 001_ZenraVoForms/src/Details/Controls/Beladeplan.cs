/*
 * Read-only window that shows a data table as a grid with columns sized to their contents; Daten
 * sets or returns the grid's data source.
 */
using System.Data;
using System.Windows.Forms;

namespace ZenraVo.Forms.Details.Controls
{
    /// <summary>
    /// Zeigt den eingelesenen Beladeplan eines Containers (ContainerBeladung.interpretBeladeplan).
    /// </summary>
    public class Beladeplan : Form
    {
        private DataGridView dgvBeladeplan = new DataGridView();

        public Beladeplan()
        {
            dgvBeladeplan.Dock = DockStyle.Fill;
            dgvBeladeplan.ReadOnly = true;
            dgvBeladeplan.AllowUserToAddRows = dgvBeladeplan.AllowUserToDeleteRows = false;
            dgvBeladeplan.BackgroundColor = System.Drawing.Color.White;
            dgvBeladeplan.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(dgvBeladeplan);
            Text = "Beladeplan";
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
        }

        public DataTable Daten
        {
            // Returns null while no table has been set; the cast relies on Daten being the only
            // place that assigns the data source.
            get { return (DataTable)dgvBeladeplan.DataSource; }
            set { dgvBeladeplan.DataSource = value; }
        }
    }
}
