/*
 * Draws a tick or an empty box for a boolean cell and toggles it on click, reporting the new state
 * through an event. On every paint the image is chosen from the bound cell value. A click computes
 * the opposite of that value, invalidates the cell and raises On_BrivazaReader_CheckChanged with
 * the row and the new state, which the owning tree forwards. Cells whose value is null or has an
 * empty string form draw nothing and ignore clicks.
 */
using System;
using System.Drawing;
using System.Data;
using System.Resources;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using ObdaRex.BLL;
using ObdaRex.CTR;
using System.Windows.Forms;


namespace ObdaRex.CTR
{
    class CellWidget_BrivazaReader_Pruefung:Infralution.Controls.VirtualTree.CellWidget
    {
        Image Kasten;

        Image Haken;

        Image Aktuell;


        /// <summary>
        /// Ereignis bei einem Check, um an den Parent zu schicken
        /// </summary>
        public event BrivazaReader_RowCheckChanged On_BrivazaReader_CheckChanged;


        public enum Checkstate {
            is_checked = 0,
            is_unchecked = 1
        }       

        /// <summary>
        /// The state shown; it is read from the cell's bound value, so a new widget for the row keeps it.
        /// </summary>
        public Checkstate myCheckState = Checkstate.is_checked;

        #region Delegates
        public delegate void BrivazaReader_RowCheckChanged(DataRow Row, bool is_checked);
#endregion

        public CellWidget_BrivazaReader_Pruefung(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {            
            Kasten = Properties.Resources.Kasten;
            Haken = Properties.Resources.Haken;
            Aktuell = Haken;
        }
        public override void OnMouseEnter(MouseEventArgs e)
        {            
            Tree.Cursor = Cursors.Hand;
        }
        public override void OnMouseLeave(EventArgs e)
        {

            Tree.Cursor  = System.Windows.Forms.Cursors.Default;

        }

        public override void OnClick(EventArgs e)
        {
            // DBNull's string form is empty, so this test also skips DBNull; Convert.ToBoolean
            // then accepts a bool or the strings "True" and "False".
            if (CellData.Value != null && CellData.Value.ToString().Length > 0)
            {
                // The toggle starts from the stored value, not from the last click: a value of
                // true gives is_checked, which the branch below flips to is_unchecked, so false is
                // reported.
                myCheckState = Convert.ToBoolean(CellData.Value) ? Checkstate.is_checked : Checkstate.is_unchecked;
                if (myCheckState == Checkstate.is_checked)
                {
                    Aktuell = Kasten;
                    myCheckState = Checkstate.is_unchecked;
                }
                else if (myCheckState == Checkstate.is_unchecked)
                {
                    Aktuell = Haken;
                    myCheckState = Checkstate.is_checked;
                }
                this.Invalidate();

                if (CellData.Value != DBNull.Value && CellData.Value != null)
                {
                    DataRow row = Row.Item as DataRow;
                    if (On_BrivazaReader_CheckChanged != null) On_BrivazaReader_CheckChanged(row, myCheckState == Checkstate.is_checked);
                }
            }
        }


        protected override void PaintForeground(Graphics graphics, Style style, bool printing)
        {
            if (CellData.Value != null && CellData.Value.ToString().Length > 0)
            {
                // The image comes from the bound value, not from myCheckState, so after a click
                // the drawn image changes only once the row value itself has been changed.
                Aktuell = Convert.ToBoolean(CellData.Value) ? Haken : Kasten;
                // Drawn 8 pixels right of and 2 above the cell's corner, as a square whose side is
                // the image width.
                DrawingUtilities.DrawImage(
                    graphics,
                    Aktuell,
                    new Rectangle(
                        Bounds.X + 8,
                        Bounds.Y - 2,
                        Aktuell.Width,
                        Aktuell.Width),
                    ImageDrawMode.Normal
                    );
                
            }
        }
    }
}
