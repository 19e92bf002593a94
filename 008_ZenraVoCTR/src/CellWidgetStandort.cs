/*
 * Renders and handles a location cell whose value is a BLL.Standort or a BLL.Personal object. The
 * Text property turns the value into display text. PaintForeground draws a 16 px icon chosen from
 * the object's kind and state, then hands off to PaintText, which draws that text indented past
 * the icon. The mouse handlers show a hand cursor over locations that are containers or lie in
 * one, and a click on such a location raises ContainerClicked with the container as the sender.
 * Tooltips are switched to always show and are filled on click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System.Data;

using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
    class CellWidgetStandort : CellWidget, ICellWidget
    {
        Bitmap imgStandort = null;
        Bitmap imgStandortInaktiv = null;
        Bitmap imgObjekt = null;
        Bitmap imgObjektInaktiv = null;
        Bitmap imgPersonalFrau = null;
        Bitmap imgPersonalMann = null;
        Bitmap imgMobil = null;
        private int imageWidth;
        private DataRow[] rows;
        private DataRow row;

        /// <summary>
        /// ContainerClicked passes the container's BLL.Standort as the sender argument and
        /// EventArgs.Empty as the arguments, so subscribers must cast sender to get the location.
        /// </summary>
        public event EventHandler ContainerClicked;

        public CellWidgetStandort(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            imgStandort = Properties.Resources.f_houseSW;
            imgStandortInaktiv = Properties.Resources.f_houseSWInaktiv;
            imgObjekt = Properties.Resources.f_house;
            imgObjektInaktiv = Properties.Resources.f_houseInaktiv;
            // The two personnel images are converted from icon resources with ToBitmap; the other
            // images are bitmap resources used as they are.
            imgPersonalFrau = Properties.Resources.Frau.ToBitmap();
            imgPersonalMann = Properties.Resources.Mann.ToBitmap();
            imgMobil = Properties.Resources.f_lorry;
            imageWidth = 16;
        }
        public string DrawnText
        {
            get { return Text; }
        }

        /// <summary>
        /// The hand cursor is set on the whole tree control, not on the cell, so it stays until
        /// OnMouseLeave or another cell's OnMouseEnter resets it. The test matches the one OnClick
        /// uses to decide whether to raise ContainerClicked.
        /// </summary>
        public override void OnMouseEnter(MouseEventArgs e)
        {
            bool isOberstePos = false;
            // The ToString length test treats a value whose string form is empty as no value.
            if (CellData.Value != null && CellData.Value.ToString().Length > 0)
            {
                Type t = CellData.Value.GetType();
                if (t == typeof(BLL.Standort))
                {
                    BLL.Standort standort = (BLL.Standort)CellData.Value;
                    if (standort.IstContainer || standort.IsParentContainer())
                    {
                        isOberstePos = true;
                    }
                }
            }
            if (isOberstePos)
                (Tree as System.Windows.Forms.Control).Cursor = System.Windows.Forms.Cursors.Hand;
            else
                (Tree as System.Windows.Forms.Control).Cursor = System.Windows.Forms.Cursors.Default;
        }
        public override void OnMouseLeave(EventArgs e)
        {
            (Tree as System.Windows.Forms.Control).Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// A container location raises ContainerClicked with itself. A location that
        /// IsParentContainer reports as inside a container raises it with the container from
        /// getParentContainer, and nothing is raised when that returns null. A Personal value only
        /// updates the tooltip.
        /// </summary>
        public override void OnClick(EventArgs e)
        {
            if (CellData.Value != null && CellData.Value.ToString().Length > 0)
            {
                CellData.AlwaysDisplayToolTip = true;
                Type t = CellData.Value.GetType();
                if (t == typeof(BLL.Standort))
                {
                    BLL.Standort standort = (BLL.Standort)CellData.Value;
                    CellData.ToolTip = standort.BezeichnungKomplett;
                    if (standort.IstContainer)
                    {
                        // The event is raised only when a handler is attached; the null check
                        // keeps the call from failing when there is none.
                        if (ContainerClicked != null) ContainerClicked(standort, EventArgs.Empty);
                    }
                    else
                    {
                        if (standort.IsParentContainer())
                        {
                            BLL.Standort standortPar = standort.getParentContainer(standort);
                            if (standortPar != null)
                            {
                                if (ContainerClicked != null) ContainerClicked(standortPar, EventArgs.Empty);
                            }
                        }
                    }

                }
                else if (t == typeof(BLL.Personal))
                {
                    BLL.Personal personal = (BLL.Personal)CellData.Value;
                    CellData.ToolTip = personal.ToString();
                }
            }
        }
        /// <summary>
        /// A TBL_INVENTAR row with more than one child location row gives a blank cell. Otherwise a
        /// Standort shows BezeichnungKomplett, a Personal shows its ToString, and any other value
        /// shows its own ToString. A null or empty value gives null, and so does a row item that is
        /// not exactly a DataRow.
        /// </summary>
        protected override string Text
        {
            get
            {
                if (Row.Item != null)
                {
                    if (Row.Item.GetType() == typeof(DataRow))
                    {
                        //
                        // vage Lösung
                        //
                        row = (DataRow)Row.Item;
                        // Both branches below build the display text the same way; only the
                        // TBL_INVENTAR branch first checks the child rows.
                        if (row.Table.TableName.Equals("TBL_INVENTAR"))
                        {
                            rows = row.GetChildRows("TBL_INVENTARTBL_STANDORTE");
                            if (rows.Length > 1)
                            {
                                return null;
                            }

                            if (CellData.Value != null && CellData.Value.ToString().Length > 0)
                            {
                                string displayText = null;
                                Type t = CellData.Value.GetType();
                                if (t == typeof(BLL.Standort))
                                {
                                    displayText = ((BLL.Standort)CellData.Value).BezeichnungKomplett;
                                }
                                else
                                {
                                    if (t == typeof(BLL.Personal))
                                    {
                                        displayText = ((BLL.Personal)CellData.Value).ToString();
                                    }
                                    else
                                        displayText = CellData.Value.ToString();
                                }
                                return displayText;
                            }
                            return null;
                        }
                        else
                        {
                            if (CellData.Value != null && CellData.Value.ToString().Length > 0)
                            {
                                string displayText = null;
                                Type t = CellData.Value.GetType();
                                if (t == typeof(BLL.Standort))
                                {
                                    displayText = ((BLL.Standort)CellData.Value).BezeichnungKomplett;
                                }
                                else
                                {
                                    if (t == typeof(BLL.Personal))
                                    {
                                        displayText = ((BLL.Personal)CellData.Value).ToString();
                                    }
                                    else
                                        displayText = CellData.Value.ToString();
                                }
                                return displayText;
                            }
                            return null;
                        }
                    }
                }
                else 
                { 
                    return null; 
                }
                // This is reached when Row.Item is set but is not exactly a DataRow.
                return null;
            }
            
        }

        /// <summary>
        /// Indents the text by the 16 px icon plus a 1 px gap, so bounds X=10, Width=200 become
        /// X=27, Width=183, and draws the Text property rather than the text argument.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            bounds.X += imageWidth + 1;
            bounds.Width -= imageWidth + 1;
            style.DrawString(graphics, Text, bounds);
        }
        /// <summary>
        /// Walks up the Parent chain recursively and returns true if the location or any ancestor
        /// has IstContainer set. A room whose parent is a container gives true even though the room
        /// itself is not one; a chain with no container, ending at a location without a Parent,
        /// gives false.
        /// </summary>
        private bool isParentContainer(BLL.Standort pSO)
        {
            bool result = pSO.IstContainer;
            if (pSO.Parent != null)
            {
                if (isParentContainer(pSO.Parent))
                {
                    return true;
                }
            }
            return result;
        }
        /// <summary>
        /// Picks one icon per value. A container, or anything below one, gets the lorry. Otherwise
        /// an object gets the object house and any other location the plain house, each in its
        /// inactive variant when Aktiv is false. A Personal gets the female image when Geschlecht
        /// equals "weiblich" and the male one otherwise. The icon sits one pixel in from the cell's
        /// top-left corner.
        /// </summary>
        protected override void PaintForeground(Graphics graphics, Style style, bool printing)
        {
            CellData.AlwaysDisplayToolTip = true;
            // A DBNull value paints neither icon nor text, while a null value skips only the icon
            // and still draws the text.
            if (CellData.Value != DBNull.Value)
            {
                if (CellData.Value != null)
                {
                    Type t = CellData.Value.GetType();
                    if (t == typeof(BLL.Standort))
                    {
                        BLL.Standort standort = (BLL.Standort)CellData.Value;
                        if (standort != null)
                        {
                            if (standort.IstContainer)
                            {
                                DrawingUtilities.DrawImage(graphics, imgMobil,
                                    new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                    imageWidth, imageWidth), ImageDrawMode.Stretch);
                            }
                            else
                            {
                                // This uses the local recursive check, not the Standort's own
                                // IsParentContainer that the mouse handlers call.
                                if (isParentContainer(standort))
                                {
                                    DrawingUtilities.DrawImage(graphics, imgMobil,
                                     new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                     imageWidth, imageWidth), ImageDrawMode.Stretch);

                                }
                                else
                                {
                                    if (standort.IstObjekt)
                                    {
                                        if (standort.Aktiv)
                                            DrawingUtilities.DrawImage(graphics, imgObjekt,
                                            new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                            imageWidth, imageWidth), ImageDrawMode.Stretch);
                                        else
                                            DrawingUtilities.DrawImage(graphics, imgObjektInaktiv,
                                            new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                            imageWidth, imageWidth), ImageDrawMode.Stretch);
                                    }
                                    else
                                    {
                                        if (standort.Aktiv)
                                            DrawingUtilities.DrawImage(graphics, imgStandort,
                                                new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                                imageWidth, imageWidth), ImageDrawMode.Stretch);
                                        else
                                            DrawingUtilities.DrawImage(graphics, imgStandortInaktiv,
                                                new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                                imageWidth, imageWidth), ImageDrawMode.Stretch);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        if (t == typeof(BLL.Personal))
                        {
                            BLL.Personal personal = (BLL.Personal)CellData.Value;
                            if (personal != null)
                            {
                                if (personal.Geschlecht.Equals("weiblich"))
                                {
                                    DrawingUtilities.DrawImage(graphics, imgPersonalFrau,
                                        new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                        imageWidth, imageWidth), ImageDrawMode.Stretch);
                                }
                                else
                                {
                                    DrawingUtilities.DrawImage(graphics, imgPersonalMann,
                                        new Rectangle(Bounds.X + 1, Bounds.Y + 1,
                                        imageWidth, imageWidth), ImageDrawMode.Stretch);
                                }
                            }

                        }
                    }
                }
                // The text is drawn after the icon, inside the cell's full Bounds, and PaintText
                // applies the indent itself.
                PaintText(graphics, Bounds, style, Text);
            }
        }

    }

    
}
