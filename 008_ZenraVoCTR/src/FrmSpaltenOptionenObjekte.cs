/*
 * Builds its controls in code and fills one checked list from the grid's current columns and the
 * default definitions. When OK is pressed, it turns the checked items into ListColumnDefinition.
 * The grid passed in is only read, but the default definitions get the grid's column widths
 * written onto them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using ZenraVo.BLL;
using ZenraVo.Database;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Spaltenauswahl der Objektübersicht: die Standardspalten, die gezeigten angehakt und in ihrer
    /// Reihenfolge vorn. Nach OK hält ListColumnDefinition die angehakten Spalten in Listenreihenfolge;
    /// das Ereignis ObjekteFrmSpaltenOptionenClosed kommt vor dem Schließen.
    /// </summary>
    public class FrmSpaltenOptionenObjekte : Form
    {
        private CheckedListBox clbSpalten;
        private List<ColumnDefinition> listColumnDefinition;

        public event ObjekteFrmSpaltenOptionenClosedEventHandler ObjekteFrmSpaltenOptionenClosed;
        public delegate void ObjekteFrmSpaltenOptionenClosedEventHandler(object sender, EventArgs e);

        public FrmSpaltenOptionenObjekte(NutzungsartDictionary pNutzungsarten, DB pDB, VirtualTree pTree, List<ColumnDefinition> pDefaultColumns)
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(300, 400);
            clbSpalten = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Caption" };
            Button btnOK = new Button { Text = "OK", Dock = DockStyle.Right };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnAbbrechen });
            // Docking is laid out from the last-added control back to the first. The button panel
            // therefore takes the bottom strip before the list fills the rest, and Abbrechen docks
            // at the right edge with OK to its left.
            Controls.AddRange(new Control[] { clbSpalten, pnlButtons });
            // Escape and the Abbrechen button close the form with DialogResult.Cancel and leave
            // ListColumnDefinition untouched.
            CancelButton = btnAbbrechen;

            List<string> gezeigt = new List<string>();
            // Shown columns come first, in the grid's column order, each added once even if names
            // repeat, and each carries the grid's current width. Example: grid columns B, A with
            // defaults A, B, C give B and A checked, then C unchecked. Grid columns without a
            // default definition are not offered.
            foreach (Column c in pTree.Columns)
                foreach (ColumnDefinition cd in pDefaultColumns)
                    if (cd.ColumnName == c.Name && !gezeigt.Contains(c.Name))
                    {
                        gezeigt.Add(c.Name);
                        cd.Width = c.Width;
                        clbSpalten.Items.Add(cd, true);
                    }
            foreach (ColumnDefinition cd in pDefaultColumns)
                if (!gezeigt.Contains(cd.ColumnName))
                    clbSpalten.Items.Add(cd, false);

            // Checked items are copied in list order. With nothing checked, the result is an empty
            // list rather than null.
            btnOK.Click += delegate
            {
                listColumnDefinition = new List<ColumnDefinition>();
                foreach (ColumnDefinition cd in clbSpalten.CheckedItems)
                    listColumnDefinition.Add(cd);
                if (ObjekteFrmSpaltenOptionenClosed != null) ObjekteFrmSpaltenOptionenClosed(this, EventArgs.Empty);
                Close();
            };
        }

        /// <summary>
        /// Null until OK is pressed.
        /// </summary>
        public List<ColumnDefinition> ListColumnDefinition
        {
            get { return listColumnDefinition; }
        }

        public string AnsichtStatus { get; set; }
    }
}
