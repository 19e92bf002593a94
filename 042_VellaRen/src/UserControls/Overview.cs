/*
 * Lets the user pick a consumption type from a drop-down and wires a controller, a model and the
 * embedded view for that type. On load, outside design mode, it reads the selectable types from
 * the database, fills the combo box, preselects the entry whose code flag equals
 * GlobalData.CODEFLAG, and subscribes to SQL error events of the shared DAL; closing the window
 * unsubscribes. Each selection change builds a fresh model for that single type, copying dates and
 * filters from a controller that is created once and then reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using GarbeRa;

using VellaRen.Controllers;
using VellaRen.Models;
using VellaRen.Views;

namespace VellaRen.UserControls
{
    public partial class Overview : DockContent
    {
        #region interne Datenstruktur für Combobox

        /// <summary>
        /// Combo box entry pairing a display text with its code flag; the combo box shows the value
        /// returned by ToString, which is the display text.
        /// </summary>
        protected class MyComboBoxItem
        {
            private string _bezeichnung;
            public string Bezeichnung
            {
                get { return _bezeichnung; }
                set { _bezeichnung = value; }
            }

            private string _codeflag;
            public string Codeflag
            {
                get { return _codeflag; }
                set { _codeflag = value; }
            }

            public override string ToString()
            {
                return _bezeichnung;
            }
        }

        #endregion

        /// <summary>
        /// Created lazily on the first selection and kept for the life of the window, so the date
        /// range and filters carry over when the type changes.
        /// </summary>
        private IVerbrauchsbuchungController _controller;

        public Overview()
        {
            InitializeComponent();
        }

        public IVerbrauchsbuchungView VIEW { get { return overviewMain; } }

        private void InitializeMVC(MyComboBoxItem selectedVerbrauchsart)
        {
            List<string> verbrauchsarten = new List<string>();
            verbrauchsarten.Add(selectedVerbrauchsart.Codeflag);
            if (_controller == null)
            {
                _controller = new MainVerbrauchController();
                // From and To both become today at midnight, so a new controller starts with a
                // one-day range; at 14:30 on any day both are 00:00 of that day.
                _controller.From = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                _controller.To = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }

            // The model gets a one-element list holding only the selected code flag.
            IVerbrauchsbuchungModel model = new MainVerbrauchsbuchungModel(selectedVerbrauchsart.Bezeichnung, verbrauchsarten);
            model.OnlyOwnData = _controller.OnlyOwnData;
            model.From = _controller.From;
            model.To = _controller.To;
            model.SelectedStandort = _controller.Standort;
            model.SelectedKostenstelle = _controller.Kostenstelle;    
            model.SelectedAbteilung = _controller.Abteilung;
            // Each selection replaces the controller's model with a new one built from the
            // controller's current settings; overviewMain is then linked to the same controller
            // and model.
            _controller.SetModel(model);
            _controller.SetView(VIEW);

            overviewMain.LinkUp(_controller, model);
        }


        private void SetVerbrauchsarten(System.Data.DataTable verbrauchsArten)
        {
            toolStripComboBoxVerbrauchsarten.Items.Clear();

            // Filled in the same order as the combo box, so an index found here is also the combo
            // box index.
            List<MyComboBoxItem> itemsInList = new List<MyComboBoxItem>();

            foreach (DataRow row in verbrauchsArten.Rows)
            {
                MyComboBoxItem mc = new MyComboBoxItem();
                mc.Bezeichnung = row["Bezeichnung"].ToString();
                mc.Codeflag = row["CODEFLAG"].ToString();
                itemsInList.Add(mc);

                toolStripComboBoxVerbrauchsarten.Items.Add(mc);
            }

            if (GlobalData.CODEFLAG != null)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which sets up controller and
                // model; with no match or a null CODEFLAG nothing is selected and no controller
                // exists until the user picks an entry.
                int index = itemsInList.FindIndex(mc => mc.Codeflag == GlobalData.CODEFLAG);
                if (index != -1)
                    toolStripComboBoxVerbrauchsarten.SelectedIndex = index;
            }
        }



        private void Overview_Load(object sender, EventArgs e)
        {
            // Keeps database access and the global event subscription out of the designer.
            if (!DesignMode)
            {
                VerbrauchsbuchungDB db = new VerbrauchsbuchungDB(GlobalData.DAL, GlobalData.HOST.UserRights);
                DataTable verbrauchsarten = db.GetVerbrauchsartenAuswahl();
                SetVerbrauchsarten(verbrauchsarten);

                // The DAL is shared globally, so this handler is removed again in
                // Overview_FormClosed.
                GlobalData.DAL.OnCustomSqlErrorThrown += DAL_OnCustomSqlErrorThrown;
            }
        }

        #region Events für HuDIvDAL

        private void DAL_OnCustomSqlErrorThrown(object sender, CustomSqlErrorEventArgs cse)
        {
            // Errors are shown only while the view allows it.
            if (VIEW.IsCustomSqlErrorThrownEnabled)
                VIEW.SendMessage(cse.Meldung, GlobalData.ColorError);
        }

        #endregion

        private void toolStripComboBoxVerbrauchsarten_SelectedIndexChanged(object sender, EventArgs e)
        {
            object item = toolStripComboBoxVerbrauchsarten.SelectedItem;
            // A null selection fails this test, so nothing is initialized.
            if (item is MyComboBoxItem)
            {
                VIEW.SendMessage(string.Format("Verbrauchsart '{0}' ausgewählt.", ((MyComboBoxItem)item).Bezeichnung), GlobalData.ColorSuccess);
                InitializeMVC(((MyComboBoxItem)item));
            }
        }

        private void schliessenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Overview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches from the globally shared DAL so it no longer calls into this closed window.
            GlobalData.DAL.OnCustomSqlErrorThrown -= DAL_OnCustomSqlErrorThrown;
        }
    }
}
