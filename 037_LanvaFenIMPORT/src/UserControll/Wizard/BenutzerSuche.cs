/*
 * Builds a fixed dialog whose grid is bound to the inspector list when the form is built. The
 * grid's double-click and the OK button share one handler, which stores the current row's ID and
 * closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LanvaFen.IMPORT.UserControll.Wizard
{
    /// <summary>
    /// Picks the inspector for an import whose file names none: lists the users
    /// (PruefimporterDB.GetAllBenutzerPruefung); a double-click or OK takes the selected one.
    /// GetUserID gives 0 when the dialog was closed without a choice.
    /// </summary>
    public class BenutzerSuche : Form
    {
        private DataGridView grdBenutzer;
        private Button btnOK;
        private int userID = 0;

        public BenutzerSuche()
        {
            InitializeComponent();
        }

        public int GetUserID()
        {
            return userID;
        }

        private void benutzerGewaehlt(object sender, EventArgs e)
        {
            if (grdBenutzer.CurrentRow != null)
            {
                // The cast to DataRowView needs the bound list to yield data rows with an ID
                // column; any other source makes it throw.
                userID = Convert.ToInt32(((DataRowView)grdBenutzer.CurrentRow.DataBoundItem)["ID"]);
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(400, 420);
            this.Name = "BenutzerSuche";
            this.Text = "BenutzerSuche";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            grdBenutzer = new DataGridView();
            grdBenutzer.Dock = DockStyle.Fill;
            grdBenutzer.ReadOnly = true;
            grdBenutzer.AllowUserToAddRows = false;
            grdBenutzer.MultiSelect = false;
            grdBenutzer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdBenutzer.DataSource = GlobalData.PruefimporterDB.GetAllBenutzerPruefung();
            grdBenutzer.CellDoubleClick += new DataGridViewCellEventHandler(benutzerGewaehlt);

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Click += new EventHandler(benutzerGewaehlt);

            this.Controls.Add(grdBenutzer);
            this.Controls.Add(btnOK);
            this.ResumeLayout(false);
        }
    }
}
