/*
 * Shows all courses either as a calendar with the course days in bold and the courses of the
 * selected days beside it, or as a single list. Both views are filled from one DataTable, read by
 * loadData the first time either view is shown. createItem builds the rows for both lists, and
 * each row's Tag holds the course ID. Changing the calendar selection refills only the calendar's
 * list from the table already loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalnoNix.BLL.Zugriff;
using RalnoNix.Helper;

namespace RalnoNix.Controls
{
    /// <summary>
    /// The plugin tab's content: the courses either as a calendar (the days with courses in bold,
    /// the courses of the selected days listed beside it) or as one list of all courses. The
    /// course selected in the visible view is LehrgangsID.
    /// </summary>
    public class ctrlOverview : UserControl
    {
        public ctrlKalender ctrKalender;
        private Panel pnlKalender;
        private ListView lvKalenderLehrgaenge;
        private ListView lvListe;
        /// <summary>
        /// Null until the first load; both views and the calendar's day filter read this one table.
        /// </summary>
        private DataTable dtLehrgaenge = null;
        /// <summary>
        /// Decides which list LehrgangsID reads; true matches the calendar being visible at start.
        /// </summary>
        private bool bKalender = true;

        public ctrlOverview()
        {
            InitializeComponent();
        }

        /// <summary>ID of the course selected in the visible view, or null.</summary>
        public string LehrgangsID
        {
            get
            {
                ListView lv = bKalender ? lvKalenderLehrgaenge : lvListe;
                if (lv.SelectedItems.Count > 0 && lv.SelectedItems[0].Tag != null)
                    return lv.SelectedItems[0].Tag.ToString();
                return null;
            }
        }

        public void showCalendar()
        {
            bKalender = true;
            lvListe.Visible = false;
            pnlKalender.Visible = true;
            // Data is loaded only on the first show; later switches reuse the table, and loadData
            // must be called to refresh it.
            if (dtLehrgaenge == null) loadData();
        }

        public void showListe()
        {
            bKalender = false;
            pnlKalender.Visible = false;
            lvListe.Visible = true;
            if (dtLehrgaenge == null) loadData();
        }

        /// <summary>
        /// Brings the running/finished states up to date, reads all courses and fills both views.
        /// </summary>
        public void loadData()
        {
            // States are updated before reading, so the table shows current running and finished
            // states.
            clsLehrgaenge.SetLehrgangStatusLaufend();
            clsLehrgaenge.SetLehrgangStatusBeendet();
            dtLehrgaenge = clsLehrgaenge.GetLehrgange();

            lvListe.BeginUpdate();
            lvListe.Items.Clear();
            List<DateTime> tage = new List<DateTime>();
            foreach (DataRow row in dtLehrgaenge.Rows)
            {
                lvListe.Items.Add(createItem(row));
                // Courses without start or end still appear in the list but mark no days in the
                // calendar.
                if (row["Start"] != DBNull.Value && row["Ende"] != DBNull.Value)
                {
                    DateTime ende = Convert.ToDateTime(row["Ende"]).Date;
                    // Each day from start to end counts, both included, so a course from the 3rd
                    // to the 5th adds three days; the 5000 limit covers all courses together, so
                    // later courses may get no bold days.
                    for (DateTime d = Convert.ToDateTime(row["Start"]).Date; d <= ende && tage.Count < 5000; d = d.AddDays(1))
                        tage.Add(d);
                }
            }
            lvListe.EndUpdate();

            // Assigned after the loop so the calendar gets the full set of days at once.
            ctrKalender.BoldedDates = tage.ToArray();
            fillKalenderLehrgaenge();
        }

        private ListViewItem createItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["ID"].ToString());
            item.SubItems.Add(row["Bezeichnung"].ToString());
            item.SubItems.Add(row["Lehrgangsleiter"].ToString());
            item.SubItems.Add(datum(row["Start"]));
            item.SubItems.Add(datum(row["Ende"]));
            item.SubItems.Add(row["Status"].ToString());
            item.SubItems.Add(row["MinTeilnehmer"].ToString() + " - " + row["MaxTeilnehmer"].ToString());
            // The course ID text is kept in Tag and returned by LehrgangsID.
            item.Tag = row["ID"].ToString();
            // Courses marked finished are shown in grey.
            if (row["Abgeschlossen"] != DBNull.Value && Convert.ToBoolean(row["Abgeschlossen"]))
                item.ForeColor = Color.Gray;
            return item;
        }

        private static string datum(object wert)
        {
            // A missing date shows as empty text.
            return wert == DBNull.Value ? "" : Convert.ToDateTime(wert).ToShortDateString();
        }

        /// <summary>Lists the courses that touch the days selected in the calendar.</summary>
        private void fillKalenderLehrgaenge()
        {
            lvKalenderLehrgaenge.BeginUpdate();
            lvKalenderLehrgaenge.Items.Clear();
            // The calendar's selected range decides which courses are listed.
            foreach (DataRow row in clsLehrgangHelper.LehrgaengeImZeitraum(dtLehrgaenge, ctrKalender.SelectionStart, ctrKalender.SelectionEnd))
            {
                lvKalenderLehrgaenge.Items.Add(createItem(row));
            }
            lvKalenderLehrgaenge.EndUpdate();
        }

        private void ctrKalender_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Ignored until data is loaded, since there is no table to filter before then.
            if (dtLehrgaenge != null) fillKalenderLehrgaenge();
        }

        private static ListView createListView(string name)
        {
            ListView lv = new ListView();
            lv.Name = name;
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            lv.MultiSelect = false;
            // Both lists get the same columns so that createItem's subitems fit either one.
            lv.Columns.Add("Nr.", 50);
            lv.Columns.Add("Lehrgang", 220);
            lv.Columns.Add("Lehrgangsleiter", 160);
            lv.Columns.Add("Start", 90);
            lv.Columns.Add("Ende", 90);
            lv.Columns.Add("Status", 150);
            lv.Columns.Add("Teilnehmer", 90);
            return lv;
        }

        /// <summary>
        /// The list starts hidden and the calendar panel visible, matching the initial value of
        /// bKalender.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlKalender = new Panel();
            this.ctrKalender = new ctrlKalender();
            this.lvKalenderLehrgaenge = createListView("lvKalenderLehrgaenge");
            this.lvListe = createListView("lvListe");
            this.pnlKalender.SuspendLayout();
            this.SuspendLayout();

            this.ctrKalender.Dock = DockStyle.Left;
            this.ctrKalender.Name = "ctrKalender";
            this.ctrKalender.CalendarDimensions = new Size(1, 3);
            this.ctrKalender.DateChanged += new DateRangeEventHandler(this.ctrKalender_DateChanged);

            this.pnlKalender.Dock = DockStyle.Fill;
            this.pnlKalender.Name = "pnlKalender";
            this.pnlKalender.Controls.Add(this.lvKalenderLehrgaenge);
            this.pnlKalender.Controls.Add(this.ctrKalender);

            this.lvListe.Visible = false;

            this.Controls.Add(this.pnlKalender);
            this.Controls.Add(this.lvListe);
            this.Name = "ctrlOverview";
            this.Size = new Size(900, 500);
            this.pnlKalender.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
