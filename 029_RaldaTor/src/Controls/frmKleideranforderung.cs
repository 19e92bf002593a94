using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;

namespace RaldaTor.Controls
{
    /// <summary>
    /// The tab the menu "Kleideranforderung drucken" opens on the host: the clothing request of one
    /// person. The person is scanned or typed as on the issue tab (badge "PO" + number, or the
    /// number); the clothing goods groups of the store (those with the plug-in's attributes) are
    /// listed, each with a size and a quantity to fill in. "Drucken" hands the request to the host's
    /// report "<ReportBasis>.<ReportBasis>.Kleideranforderung", as the issue and return receipts are
    /// printed: the person as parameters Name, Personalnummer and Abteilung, the list as the table
    /// Kleideranforderung of the data set DSKleideranforderung.
    /// </summary>
    public class frmKleideranforderung : DockContent
    {
        private ToolStrip toolbar;
        private ToolStripButton tsbtnDrucken;
        private ToolStripButton tsbtnSchliessen;
        private FlowLayoutPanel panelPersonal;
        private Label lblPersonal;
        private TextBox txtPersonal;
        private Label lblPersonalName;
        private DataGridView dgvKleidung;

        private readonly DataTable kleidung = new DataTable("Kleideranforderung");
        private Personal person = null;

        public frmKleideranforderung()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.kleider;
            this.TabText = "Kleideranforderung";
            this.Text = "Kleideranforderung";

            kleidung.Columns.Add("Warengruppe");
            kleidung.Columns.Add("Groesse");
            kleidung.Columns.Add("Menge");
            foreach (Warengruppe warengruppe in Global.Warengruppen.ByAttributes(Global.usedAttributes).ValuesSorted)
                kleidung.Rows.Add(warengruppe.Bezeichnung, null, null);
            dgvKleidung.DataSource = kleidung;
            dgvKleidung.Columns["Warengruppe"].ReadOnly = true;
            tsbtnDrucken.Enabled = false;
        }

        private void InitializeComponent()
        {
            toolbar = new ToolStrip();
            tsbtnDrucken = new ToolStripButton();
            tsbtnSchliessen = new ToolStripButton();
            panelPersonal = new FlowLayoutPanel();
            lblPersonal = new Label();
            txtPersonal = new TextBox();
            lblPersonalName = new Label();
            dgvKleidung = new DataGridView();

            toolbar.GripStyle = ToolStripGripStyle.Hidden;
            toolbar.Items.AddRange(new ToolStripItem[] { tsbtnDrucken, tsbtnSchliessen });
            tsbtnDrucken.Name = "tsbtnDrucken";
            tsbtnDrucken.Text = "Drucken";
            tsbtnDrucken.Image = Properties.Resources.GlobalPrint;
            tsbtnDrucken.Click += new EventHandler(tsbtnDrucken_Click);
            tsbtnSchliessen.Name = "tsbtnSchliessen";
            tsbtnSchliessen.Text = "Schließen";
            tsbtnSchliessen.Click += new EventHandler(tsbtnSchliessen_Click);

            panelPersonal.Dock = DockStyle.Top;
            panelPersonal.Height = 32;
            panelPersonal.Padding = new Padding(4);
            lblPersonal.Name = "lblPersonal";
            lblPersonal.Text = "Personal";
            lblPersonal.AutoSize = true;
            lblPersonal.Anchor = AnchorStyles.Left;
            txtPersonal.Name = "txtPersonal";
            txtPersonal.Width = 160;
            txtPersonal.KeyPress += new KeyPressEventHandler(txtPersonal_KeyPress);
            lblPersonalName.Name = "lblPersonalName";
            lblPersonalName.AutoSize = true;
            lblPersonalName.Anchor = AnchorStyles.Left;
            panelPersonal.Controls.AddRange(new Control[] { lblPersonal, txtPersonal, lblPersonalName });

            dgvKleidung.Name = "dgvKleidung";
            dgvKleidung.Dock = DockStyle.Fill;
            dgvKleidung.AllowUserToAddRows = false;
            dgvKleidung.AllowUserToDeleteRows = false;
            dgvKleidung.RowHeadersVisible = false;
            dgvKleidung.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            Controls.Add(dgvKleidung);
            Controls.Add(panelPersonal);
            Controls.Add(toolbar);
            Name = "frmKleideranforderung";
        }

        /// <summary>
        /// Enter looks the person up; badge codes may carry the prefix "PO", which is cut off.
        /// An unknown code leaves no person, so nothing can be printed.
        /// </summary>
        private void txtPersonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            string code = txtPersonal.Text.Trim();
            if (code.StartsWith("PO")) code = code.Substring(2);
            person = code.Length > 0 ? Global.DBPersonal.GetPersonal(code) : null;
            lblPersonalName.Text = person != null ? person.ToString() : "";
            tsbtnDrucken.Enabled = person != null;
            e.Handled = true;
        }

        private void tsbtnDrucken_Click(object sender, EventArgs e)
        {
            dgvKleidung.EndEdit();
            DataSet ds = new DataSet();
            ds.DataSetName = "DSKleideranforderung";
            ds.Tables.Add(kleidung.Copy());

            Hashtable ht = new Hashtable();
            ht.Add("Name", person.ToString());
            ht.Add("Personalnummer", person.Nummer);
            ht.Add("Abteilung", person.Abteilung != null ? person.Abteilung.Bezeichnung : "");

            string reportPath = Global.ReportBasis + "." + Global.ReportBasis + ".Kleideranforderung";
            Global.Host.newReport(reportPath, ht, ds, Global.PrintPreview, Global.DruckMengeBericht);
        }

        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
