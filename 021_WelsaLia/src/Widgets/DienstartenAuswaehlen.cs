/*
 * Lets the user pick one service type from a list box filled with every row from clsDienstarten,
 * showing Bezeichnung and keyed by ID. A caller may preselect a row through SelectedDienstartID,
 * shows the dialog and reads SelectedDienstartID again after OK. The OK button, the Enter key and
 * a double-click all run the same handler, which keeps the dialog open while no row is selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WelsaLia.Widgets
{
    /// <summary>
    /// Auswahl der Dienstart, deren Dienstbücher das Widget zeigt. SelectedDienstartID ist die ID
    /// als Text (leer = keine Auswahl), wie sie das Widget in seinen Parametern speichert.
    /// </summary>
    public class DienstartenAuswaehlen : Form
    {
        private ListBox lbDienstarten;
        private Button butOK;
        private Button butAbbrechen;

        private string _SelectedDienstartID = "";

        public string SelectedDienstartID
        {
            get { return _SelectedDienstartID; }
            set
            {
                // The text is stored even when it is not a number, so the getter returns exactly
                // what was set; only text that parses as an integer moves the list selection.
                _SelectedDienstartID = value;
                if (!String.IsNullOrEmpty(value))
                {
                    int id;
                    if (Int32.TryParse(value, out id)) lbDienstarten.SelectedValue = id;
                }
            }
        }

        public DienstartenAuswaehlen()
        {
            InitializeComponent();
            DataTable dt = BLL.Zugriff.clsDienstarten.GetAllDienstarten();
            lbDienstarten.DataSource = dt;
            lbDienstarten.DisplayMember = "Bezeichnung";
            lbDienstarten.ValueMember = "ID";
            // With no row selected, OK does nothing until the user picks a service type.
            lbDienstarten.SelectedIndex = -1;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // A double-click on empty list space also lands here and returns without closing.
            if (lbDienstarten.SelectedValue == null) return;
            _SelectedDienstartID = lbDienstarten.SelectedValue.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void butAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbDienstarten = new ListBox();
            this.butOK = new Button();
            this.butAbbrechen = new Button();
            this.SuspendLayout();
            this.lbDienstarten.Location = new Point(12, 12);
            this.lbDienstarten.Name = "lbDienstarten";
            this.lbDienstarten.Size = new Size(260, 212);
            this.lbDienstarten.DoubleClick += new EventHandler(this.butOK_Click);
            this.butOK.Location = new Point(12, 232);
            this.butOK.Name = "butOK";
            this.butOK.Size = new Size(75, 23);
            this.butOK.Text = "OK";
            this.butOK.Click += new EventHandler(this.butOK_Click);
            this.butAbbrechen.Location = new Point(197, 232);
            this.butAbbrechen.Name = "butAbbrechen";
            this.butAbbrechen.Size = new Size(75, 23);
            this.butAbbrechen.Text = "Abbrechen";
            this.butAbbrechen.Click += new EventHandler(this.butAbbrechen_Click);
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butAbbrechen;
            this.ClientSize = new Size(284, 265);
            this.Controls.AddRange(new Control[] { this.lbDienstarten, this.butOK, this.butAbbrechen });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DienstartenAuswaehlen";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dienstart wählen";
            this.ResumeLayout(false);
        }
    }
}
