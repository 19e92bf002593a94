/*
 * A grid-based extended search for the inventory overview, in which each row holds a link
 * operator, a field from TBL_FELDDEFINITIONEN and a search text. The field list is loaded from the
 * database only at runtime, when the control loads. Pressing the button only raises OnStartsuche.
 * The subscriber then reads Suchparameter, which turns the filled-in grid rows into
 * DynamicSearchParameter objects in display order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.Controls
{
    /// <summary>
    /// Erweiterte Suche der Inventarübersicht: je Zeile ein Eigenschaftsfeld (TBL_FELDDEFINITIONEN),
    /// ein Suchtext (LIKE-Muster; leer sucht Inventare ohne dieses Feld) und die Verknüpfung mit
    /// der vorigen Zeile. "Suchen" meldet OnStartsuche; die Übersicht liest dann Suchparameter.
    /// </summary>
    public class CtrlSucheErweitert : UserControl
    {
        public event EventHandler OnStartsuche;

        private DataGridView dgvSuche = new DataGridView();
        private Button btnSuchen = new Button();

        public CtrlSucheErweitert()
        {
            // The choices are limited to "AND" and "OR". Each row's operator is handed over
            // unchanged as LogicalOperator, including on the first row.
            DataGridViewComboBoxColumn colVerknuepfung = new DataGridViewComboBoxColumn { Name = "Verknuepfung", HeaderText = "", Width = 60 };
            colVerknuepfung.Items.AddRange("AND", "OR");
            // Cells of this column store the field ID (ValueMember) and show its Name, so
            // Suchparameter can turn the cell value straight into FeldDefIdentifier.
            DataGridViewComboBoxColumn colFeld = new DataGridViewComboBoxColumn { Name = "Feld", HeaderText = "Feld", Width = 200, ValueMember = "ID", DisplayMember = "Name" };
            dgvSuche.Columns.AddRange(new DataGridViewColumn[] { colVerknuepfung, colFeld, new DataGridViewTextBoxColumn { Name = "Suchtext", HeaderText = "Suchtext", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill } });
            // New grid rows start with "AND", so a row whose operator is never touched still
            // carries a valid value.
            dgvSuche.DefaultValuesNeeded += delegate(object s, DataGridViewRowEventArgs e) { e.Row.Cells["Verknuepfung"].Value = "AND"; };
            dgvSuche.Dock = DockStyle.Fill;
            dgvSuche.BackgroundColor = System.Drawing.Color.White;
            btnSuchen.Dock = DockStyle.Bottom;
            btnSuchen.Text = "Suchen";
            btnSuchen.Click += delegate { if (OnStartsuche != null) OnStartsuche(this, EventArgs.Empty); };
            Controls.Add(dgvSuche);
            Controls.Add(btnSuchen);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The DesignMode check keeps the database query out of the designer. GlobalData.DB
            // being null leaves the field combo empty.
            if (!DesignMode && GlobalData.DB != null)
                ((DataGridViewComboBoxColumn)dgvSuche.Columns["Feld"]).DataSource =
                    GlobalData.DB.DAL.getDataTable("SELECT ID, Name FROM TBL_FELDDEFINITIONEN ORDER BY Name", new DataAccessParameterCollection());
        }

        public List<DynamicSearchParameter> Suchparameter
        {
            get
            {
                List<DynamicSearchParameter> liste = new List<DynamicSearchParameter>();
                foreach (DataGridViewRow row in dgvSuche.Rows)
                {
                    // Skips the uncommitted new row and rows where no field was chosen. A row with
                    // a field but no text is still passed on.
                    if (row.IsNewRow || row.Cells["Feld"].Value == null) continue;
                    DynamicSearchParameter p = new DynamicSearchParameter();
                    p.FeldDefIdentifier = Convert.ToInt32(row.Cells["Feld"].Value);
                    // Convert.ToString of a null cell value returns an empty string, so an
                    // untouched text cell becomes "" instead of null.
                    p.SearchText = Convert.ToString(row.Cells["Suchtext"].Value);
                    p.LogicalOperator = Convert.ToString(row.Cells["Verknuepfung"].Value);
                    liste.Add(p);
                }
                return liste;
            }
        }
    }
}
