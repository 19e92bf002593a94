using System;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;

namespace RalnoNix.Controls
{
    /// <summary>
    /// The overview's calendar: a MindFusion calendar that keeps the day last clicked, so a new
    /// course can start on it when nothing is selected.
    /// </summary>
    public class ctrlKalender : Calendar
    {
        private DateTime _clickedDate = DateTime.Today;

        public ctrlKalender()
        {
            this.MaxSelectionCount = 366;
        }

        /// <summary>The selected days.</summary>
        public Selection selection
        {
            get { return this.Selection; }
        }

        /// <summary>The day under the last mouse click; today until a day was clicked.</summary>
        public DateTime clickedDate
        {
            get { return _clickedDate; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            MonthCalendar.HitTestInfo hit = this.HitTest(e.Location);
            if (hit.HitArea == MonthCalendar.HitArea.Date)
            {
                _clickedDate = hit.Time.Date;
            }
            base.OnMouseDown(e);
        }
    }
}
