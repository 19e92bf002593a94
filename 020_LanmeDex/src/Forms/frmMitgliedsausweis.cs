/*
 * Shows one person's membership card as a preview image and prints it. On load the person is read
 * by ID, and the combo box is filled with the reports of type Mitgliedsausweise that the current
 * user may open. Picking a report renders a preview, and Drucken runs the same report.
 * newLLVorschau is the one place that adds the person parameter and the configured printer, so
 * preview and print use the same settings. The personal field is set on load and replaced on
 * update notifications. Both report calls read its ID, so Load must have run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.ITF;
using GarbeRa;
using NorveLix.BLL.Zugriff;
using WeifenLuo.WinFormsUI.Docking;
using LanmeDex.Properties;
using GlobalData = LanmeDex.BL.GlobalData;

namespace LanmeDex.Forms
{
    /// <summary>
    /// Docked window that prints one member's membership card, as frmPassbilder does the passport
    /// photos: through the List&amp;Label reports of Typ "Mitgliedsausweise" the user may open, with
    /// the person's ID as @int:PERSONALID, previewed and printed on Host.PrinterNameMitgliedsausweise
    /// when one is set. Follows changes to the person (IContentNotifier).
    /// </summary>
    public class frmMitgliedsausweis : DockContent, IContentNotifier
    {
        /// <summary>
        /// ID given to the constructor. It loads the person, matches change notifications and forms
        /// part of the window name.
        /// </summary>
        private int personalID;
        /// <summary>
        /// Null until Load runs, then replaced on each "U" notification for this ID.
        /// </summary>
        private Personal personal;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnClose;
        private ToolStripButton tsbtnPrint;
        private Label lblName;
        private ComboBox cbReports;
        private PictureBox pictureBoxFront;

        public frmMitgliedsausweis(int pPersonalID)
        {
            InitializeComponent();
            base.Icon = Resources.ausweis;
            personalID = pPersonalID;
            // The name carries the person ID, so each person's card window is named distinctly; ID
            // 42 gives "Mitgliedsausweis#42".
            base.Name = "Mitgliedsausweis#" + personalID;
        }

        /// <summary>
        /// Only a Personal with this window's ID is handled, and other objects are ignored. Action
        /// "U" reloads the person and clears the preview, "D" closes the window, and any other
        /// action does nothing.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            if (businessObject.GetType() == typeof(Personal) && ((Personal)businessObject).ID.Equals(personalID))
            {
                if (pAction.Equals("U"))
                {
                    personal = new PersonalDB(GlobalData.Host.DAL).GetPersonal(personalID);
                    lblName.Text = personal.ToString();
                    // drawn from the old data: a report must be picked again
                    pictureBoxFront.Image = null;
                }
                else if (pAction.Equals("D"))
                {
                    this.Close();
                }
            }
        }

        private void frmMitgliedsausweis_Load(object sender, EventArgs e)
        {
            // The person is read before the reports are filled, so the name label is set before
            // any report can be chosen.
            personal = new PersonalDB(GlobalData.Host.DAL).GetPersonal(personalID);
            lblName.Text = personal.ToString();
            loadLLBerichte();
        }

        /// <summary>
        /// The "Mitgliedsausweise" reports for which the user holds "LLBericht." plus the report name.
        /// </summary>
        private void loadLLBerichte()
        {
            // The handler is detached while the data source is swapped, so binding does not
            // trigger a preview. It is attached again after the selection is reset to none.
            cbReports.SelectedIndexChanged -= new EventHandler(cbReports_SelectedIndexChanged);
            DataTable dataTable = GlobalData.Host.DAL.getDataTable("SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'Mitgliedsausweise' ORDER By Name", new DataAccessParameterCollection());
            if (dataTable != null)
            {
                // Clone copies the columns but no rows, so only the permitted rows end up in the
                // list.
                DataTable dataTableFiltered = dataTable.Clone();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The right is checked per report name; a report named X needs the object
                    // right "LLBericht.X" with action open.
                    if (GlobalData.Host.UserRights.hasObjectRight("Report", "open", "LLBericht." + dataRow["Name"].ToString()))
                    {
                        dataTableFiltered.Rows.Add(dataRow.ItemArray);
                    }
                }
                cbReports.DataSource = dataTableFiltered;
                cbReports.DisplayMember = "Name";
                cbReports.ValueMember = "ID";
            }
            // No report is preselected, so the preview stays empty until the user picks one. This
            // also runs when the query returned null and the list was left unbound.
            cbReports.SelectedIndex = -1;
            cbReports.SelectedIndexChanged += new EventHandler(cbReports_SelectedIndexChanged);
        }

        /// <summary>
        /// Adds the person ID to the caller's hashtable, which the caller then hands to the report
        /// call. Hashtable.Add throws on an existing key, so each call needs a fresh table.
        /// </summary>
        private LLVorschau newLLVorschau(Hashtable pParameter)
        {
            pParameter.Add("@int:PERSONALID", personal.ID);
            LLVorschau llVorschau = new LLVorschau();
            // Without a configured printer the printer name is not assigned.
            if (!string.IsNullOrEmpty(GlobalData.Host.PrinterNameMitgliedsausweise))
            {
                llVorschau.strPrintername = GlobalData.Host.PrinterNameMitgliedsausweise;
            }
            return llVorschau;
        }

        private void cbReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so a failed render leaves no preview of the previously chosen report.
            pictureBoxFront.Image = null;
            try
            {
                Hashtable parameter = new Hashtable();
                LLVorschau llVorschau = newLLVorschau(parameter);
                // SelectedValue comes from the ID column of the bound report table.
                llVorschau.LoadReportasPreviewImage(cbReports.SelectedValue.ToString(), parameter);
                if (llVorschau.imgPreview != null)
                {
                    pictureBoxFront.Image = llVorschau.imgPreview;
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a warning, and the window stays open.
                new GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WarningInformation, ex));
            }
            // Print becomes available once a report has been chosen, whether or not the preview
            // succeeded.
            tsbtnPrint.Enabled = true;
        }

        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Hashtable parameter = new Hashtable();
                LLVorschau llVorschau = newLLVorschau(parameter);
                // Runs the chosen report with the same parameters and printer as the preview.
                llVorschau.LoadReport(cbReports.SelectedValue.ToString(), parameter, true);
            }
            catch (Exception ex)
            {
                new GarbeRaHandler().Handle(new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WarningInformation, ex));
            }
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Print starts disabled and is enabled only by choosing a report.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbtnClose = new ToolStripButton();
            this.tsbtnPrint = new ToolStripButton();
            this.lblName = new Label();
            this.cbReports = new ComboBox();
            this.pictureBoxFront = new PictureBox();
            this.SuspendLayout();
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbtnClose, this.tsbtnPrint });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbtnClose.Image = Resources.GlobalDelete;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new EventHandler(this.tsbtnClose_Click);
            this.tsbtnPrint.Image = Resources.GlobalPrint;
            this.tsbtnPrint.Name = "tsbtnPrint";
            this.tsbtnPrint.Text = "Drucken";
            this.tsbtnPrint.Enabled = false;
            this.tsbtnPrint.Click += new EventHandler(this.tsbtnPrint_Click);
            this.lblName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblName.Location = new Point(12, 35);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(450, 20);
            this.cbReports.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReports.Location = new Point(12, 65);
            this.cbReports.Name = "cbReports";
            this.cbReports.Size = new Size(300, 21);
            this.pictureBoxFront.BackColor = Color.White;
            this.pictureBoxFront.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxFront.Location = new Point(12, 95);
            this.pictureBoxFront.Name = "pictureBoxFront";
            this.pictureBoxFront.Size = new Size(334, 210);
            this.pictureBoxFront.SizeMode = PictureBoxSizeMode.Zoom;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(700, 400);
            this.Controls.Add(this.pictureBoxFront);
            this.Controls.Add(this.cbReports);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMitgliedsausweis";
            this.Text = "Mitgliedsausweis";
            this.Load += new EventHandler(this.frmMitgliedsausweis_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
