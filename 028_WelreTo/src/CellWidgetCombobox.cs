/*
 * Provides two cell widgets for a virtual tree whose items are DataRows. One edits a cell through
 * a drop-down list filled with the actions that the row's current status allows. The other paints
 * a status icon before the cell text and takes its tooltip from another column. Both cast Row.Item
 * to DataRow, so the tree's items must be DataRows.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace WelreTo
{
    #region Status-Combobox

    internal class CellWidgetCombobox : CellWidget
    {
        ComboBox EditorBox;
        Column column;
        string StatusColumn;


        public CellWidgetCombobox(RowWidget rowWidget, Column column, string StatusColumn) : base(rowWidget, column)
        {
            this.column = column;
            this.StatusColumn = StatusColumn;
            EditorBox = new ComboBox();
            // DropDownList lets the user pick only from the list, not type free text.
            EditorBox.DropDownStyle = ComboBoxStyle.DropDownList;
            column.CellEditor = new CellEditor(EditorBox);
        }

        public override void StartEdit()
        {
            // The choices are rebuilt for each edit. The row's StatusColumn value becomes a status
            // enum, Status.getAktionen gives the actions allowed from it, and their names fill the
            // list.
            EditorBox.DataSource = Status.ToString(Status.getAktionen(Status.ToEnumStatus(((DataRow)Row.Item)[StatusColumn])));
            column.CellEditor = new CellEditor(EditorBox);
            base.StartEdit();
        }

    }

    #endregion


    #region Status-Widget

    internal class CellWidgetStatus : CellWidget
    {
        private int imageWidth;
        private string sTooltipColumn;

        public CellWidgetStatus(RowWidget rowWidget, Column column, string TooltipColumn) : base(rowWidget, column)
        {
            imageWidth = 16;
            sTooltipColumn = TooltipColumn;
        }

        /// <summary>
        /// The tooltip text comes from the column named in the constructor, read from the same
        /// DataRow.
        /// </summary>
        protected override string GetToolTipText()
        {
            DataRow row = (DataRow)Row.Item;
            return Convert.ToString(row[sTooltipColumn]);
        }

        protected override void PaintText(Graphics graphics, Rectangle bounds, Infralution.Controls.Style style, string text)
        {
            // Example: with a value, the 16-pixel icon is drawn at bounds.X, and the text then
            // starts 16 pixels to the right and is 16 narrower. With null or DBNull, imageOffset
            // stays 0 and the text uses the full bounds.
            int imageOffset = 0;
            // if there is an image paint it
            if (CellData.Value != DBNull.Value && CellData.Value != null)
            {
                Status.eStatus eImage = Status.ToEnumStatus(CellData.GetText());
                Infralution.Controls.DrawingUtilities.DrawImage(graphics, Status.Icon(eImage), new Rectangle(bounds.X + (imageOffset * imageWidth), bounds.Y,
                    imageWidth, imageWidth), Infralution.Controls.ImageDrawMode.Stretch);
                imageOffset++;
            }

            // adjust bounds for text to include space for the icon
            bounds.X += (imageOffset * imageWidth);
            bounds.Width -= (imageOffset * imageWidth);

            // draw the text
            style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }
    }

    #endregion

}
