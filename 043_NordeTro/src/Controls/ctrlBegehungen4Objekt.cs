/*
 * Lists the inspection records that match the location and usage type of the inherited oObjekt in
 * a read-only grid and lets the user edit or delete the selected one. LoadBegehungen queries a
 * DataTable through Zugriff.Begehungen, binds it, hides bookkeeping columns, adds a status image
 * column and sets widths, while CellFormatting turns raw dates, times and flags into display
 * values. SelectionChanged stores the selected row's ID in BegehungsID and toggles the toolbar
 * buttons; edit and delete act on that selection and then reload the grid. The first load runs
 * from the Load event, so oObjekt must be set before the control is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.ITF;
using ZenraVo.BLL;

namespace NordeTro.Controls
{
    public partial class ctrlBegehungen4Objekt : ObjektExtension
    {
        private IPluginHost Host;
        /// <summary>
        /// ID of the selected row as text; it is reset to "" on every selection change, and the
        /// delete button passes it to DeleteBegehungbyID.
        /// </summary>
        public String BegehungsID = "";

        public ctrlBegehungen4Objekt(IPluginHost Host)
        {
            InitializeComponent();

            // DoubleBuffered is a protected member of Control, so it can only be set from outside
            // through reflection with NonPublic; double buffering cuts flicker while the grid
            // repaints formatted cells.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
               System.Reflection.BindingFlags.SetProperty
                   | System.Reflection.BindingFlags.Instance
                   | System.Reflection.BindingFlags.NonPublic, null,
                   DGV_Begehungen, new object[] { true });

            this.Host = Host;

            // Both buttons stay disabled until SelectionChanged sees exactly one selected row.
            tsbtnLoeschen.Enabled = false;
            tsbtnBearbeiten.Enabled = false;
        }

        public void loadData()
        {
            LoadBegehungen();
        }

        public void LoadBegehungen()
        {
            // Each dictionary holds one entry, so the query filters by oObjekt's Standort and
            // NutzungsArt; oObjekt and both of these members must be non-null here.
            StandortDictionary dicStandort = new StandortDictionary();
            dicStandort.Add(this.oObjekt.Standort.ID, this.oObjekt.Standort);
            NutzungsartDictionary dicNutzungsart = new NutzungsartDictionary();
            dicNutzungsart.Add(this.oObjekt.NutzungsArt.ID, this.oObjekt.NutzungsArt);
            DataTable tbl = NordeTro.BLL.Zugriff.Begehungen.GetAllBegehungen(dicStandort, dicNutzungsart,"");
            

            // A null table leaves the grid showing its previous data, while an empty table clears
            // it.
            if (tbl != null)
            {
                if (tbl.Rows.Count > 0)
                {
                    DGV_Begehungen.DataSource = tbl;
                    // The indexer on Columns throws if the query stops returning any of these
                    // names, so column renames must be made here as well.
                    DGV_Begehungen.Columns["ID"].Visible = false;
                    DGV_Begehungen.Columns["AnzahlTeilnehmer"].Visible = false;
                    DGV_Begehungen.Columns["AnzahlCustomTeilnehmer"].Visible = false;
                    DGV_Begehungen.Columns["NachschauNoetig"].Visible = false;
                    DGV_Begehungen.Columns["Intervall"].Visible = false;
                    DGV_Begehungen.Columns["StandortID"].Visible = false;
                    DGV_Begehungen.Columns["Nutzungsartid"].Visible = false;
                    DGV_Begehungen.Columns["rang"].Visible = false; // the query names it rang (Mono looks column names up case-sensitively)
                    DGV_Begehungen.Columns["ObjektID"].Visible = false;

                    // The image column is added after binding, so index 0 puts it before every
                    // bound column.
                    this.ExtendBegehungenColumns();

                    DGV_Begehungen.Columns["Datum"].Width = 80;
                    DGV_Begehungen.Columns["Erinnerung"].Width = 80;
                    DGV_Begehungen.Columns["Nächste Brandschau"].Width = 120;
                    DGV_Begehungen.Columns["Beginn"].Width = 60;
                    DGV_Begehungen.Columns["Ende"].Width = 60;
                    DGV_Begehungen.Columns["AnzahlMaengel"].Width = 80;
                    DGV_Begehungen.Columns["AnzahlTeilnehmerGesamt"].Width = 80;
                    DGV_Begehungen.Columns["AnzahlMaengelBehoben"].Width = 80;

                    // Grid-wide Fill is switched off so the fixed widths above hold; Bezeichnung
                    // and Standort then fill the remaining space through their own column setting.
                    DGV_Begehungen.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                    DGV_Begehungen.Columns["StatusImage"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    DGV_Begehungen.Columns["StatusImage"].Width = 20;

                    DGV_Begehungen.Columns["AnzahlMaengel"].HeaderText = "Mängel";
                    DGV_Begehungen.Columns["AnzahlTeilnehmerGesamt"].HeaderText = "Teilnehmer";
                    DGV_Begehungen.Columns["AnzahlMaengelBehoben"].HeaderText = "Mängel behoben";
                    DGV_Begehungen.Columns["Bezeichnung"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    DGV_Begehungen.Columns["Standort"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    DGV_Begehungen.DataSource = null;
                }
            }
        }

        private void ExtendBegehungenColumns()
        {
            // The column is unbound, so it survives when DataSource is set again on a reload;
            // without this check each reload would add another copy.
            if (!DGV_Begehungen.Columns.Contains("StatusImage"))
            {
                DataGridViewImageColumn IMGColumn = new DataGridViewImageColumn();
                IMGColumn.Name = "StatusImage";
                IMGColumn.HeaderText = "";
                IMGColumn.Width = 20;
                DGV_Begehungen.Columns.Insert(0, IMGColumn);
            }
        }

        #region Controlevents

        private void DGV_Begehungen_SelectionChanged(object sender, EventArgs e)
        {
            // Cleared first, so a selection of zero rows or a failed read leaves no stale ID for
            // delete to use.
            BegehungsID = "";

            try
            {
                // MultiSelect is false, so the count here is either 0 or 1.
                if (DGV_Begehungen.SelectedRows.Count == 1)
                {
                    tsbtnLoeschen.Enabled = true;
                    tsbtnBearbeiten.Enabled = true;
                    BegehungsID = DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString();
                }
                else
                {
                    tsbtnLoeschen.Enabled = false;
                    tsbtnBearbeiten.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void DGV_Begehungen_DoubleClick(object sender, EventArgs e)
        {
            // Opens the editor for the selected row and subscribes to BegehungDetailsChanged so
            // that later saves reload the grid; it also reloads once straight away.
            if (DGV_Begehungen.SelectedRows != null && DGV_Begehungen.SelectedRows.Count > 0)
            {
                Forms.BegehungNeuBearbeiten form = new Forms.BegehungNeuBearbeiten(DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString(), Global.Status.EDIT);
                form.Name = "Begehung#" + DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString();
                Global.createContent(form, true);
                form.BegehungDetailsChanged += new Forms.BegehungNeuBearbeiten.BegehungDetailsChangedEventHandler(Neuedit_BegehungDetailsChanged);
                LoadBegehungen();
            }
        }

        /// <summary>
        /// Runs for each cell as it is painted and only replaces the value shown; the bound
        /// DataTable keeps its raw values.
        /// </summary>
        private void DGV_Begehungen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "StatusImage")
            {
                // Every status cell starts with the transparent image so that rows without a flag
                // still show a cell of the same size.
                e.Value = NordeTro.Properties.Resources.trans16;

                if (DGV_Begehungen.Rows[e.RowIndex].Cells["NachschauNoetig"].Value != System.DBNull.Value)
                {
                    try
                    {
                        bool nachschauNoetig = false;
                        // A value that does not parse leaves nachschauNoetig false, so the row keeps the
                        // transparent image.
                        Boolean.TryParse(DGV_Begehungen.Rows[e.RowIndex].Cells["NachschauNoetig"].Value.ToString(), out nachschauNoetig);
                        if (nachschauNoetig)
                        {
                            e.Value = NordeTro.Properties.Resources.nachschaunoetig;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Datum")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Datum"].Value != System.DBNull.Value)
                {
                    // The value goes through ToString and back through DateTime.Parse in the
                    // current culture, and only the short date part is shown; a DBNull cell shows
                    // as blank.
                    DateTime d = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Datum"].Value.ToString());
                    e.Value = d.ToShortDateString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Beginn")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Beginn"].Value != System.DBNull.Value)
                {
                    DateTime d = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Beginn"].Value.ToString());
                    // Beginn and Ende show only the short time part of their value.
                    e.Value = d.ToShortTimeString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Ende")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Ende"].Value != System.DBNull.Value)
                {
                    DateTime d = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Ende"].Value.ToString());
                    e.Value = d.ToShortTimeString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Erinnerung")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Erinnerung"].Value != System.DBNull.Value)
                {
                    DateTime d = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Erinnerung"].Value.ToString());
                    e.Value = d.ToShortDateString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Nummer")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Nummer"].Value != System.DBNull.Value)
                {
                    // Nummer is shown as its string form, with DBNull shown as blank rather than
                    // as the grid's null text.
                    e.Value = DGV_Begehungen.Rows[e.RowIndex].Cells["Nummer"].Value.ToString();
                }
                else
                {
                    e.Value = "";
                }
            }

            if (DGV_Begehungen.Columns[e.ColumnIndex].Name == "Nächste Brandschau")
            {
                if (DGV_Begehungen.Rows[e.RowIndex].Cells["Nächste Brandschau"].Value != System.DBNull.Value)
                {
                    DateTime d = DateTime.Parse(DGV_Begehungen.Rows[e.RowIndex].Cells["Nächste Brandschau"].Value.ToString());
                    // The "MMMM yyyy" format shows the full month name followed by the four-digit
                    // year, so the next fire inspection is shown only to the month.
                    e.Value = d.ToString("MMMM yyyy");
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Raised by an editor opened through a double-click; it reloads the list so that saved
        /// changes appear.
        /// </summary>
        private void Neuedit_BegehungDetailsChanged(object sender, EventArgs e)
        {
            LoadBegehungen();
        }

        private void ctrlBegehungen4Objekt_Load(object sender, EventArgs e)
        {
            // The first query against oObjekt happens here when the control loads, not in the
            // constructor.
            loadData();
        }

        private void tsbtnBearbeiten_Click(object sender, EventArgs e)
        {
            // The button is enabled only while exactly one row is selected, so index 0 is that
            // row. Unlike a double-click, this path does not subscribe to BegehungDetailsChanged,
            // so the grid is refreshed only by the reload right after the editor opens.
            if (DGV_Begehungen.SelectedRows != null)
            {
                Forms.BegehungNeuBearbeiten form = new Forms.BegehungNeuBearbeiten(DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString(), Global.Status.EDIT);
                form.Name = "Begehung#" + DGV_Begehungen.SelectedRows[0].Cells["ID"].Value.ToString();
                Global.createContent(form, true);
                LoadBegehungen();
            }
        }

        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            // Deletion needs a Yes in the confirmation dialog; the ID comes from BegehungsID as
            // stored by the last selection change, and the grid is reloaded afterwards.
            if (MessageBox.Show("Möchten Sie diese Begehung wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                NordeTro.BLL.Zugriff.Begehungen.DeleteBegehungbyID(this.BegehungsID);
                LoadBegehungen();
            }
        }
        #endregion
    }
}
