/*
 * Shows a location or a staff member in an inventory tree cell. PaintForeground draws an icon
 * chosen from the Standort or Personal value, then calls PaintText, which draws the Text string
 * right of the icon. The mouse handlers show a hand cursor over containers and over items inside
 * one. A click raises ContainerClicked with the container as sender. The container test walks the
 * Parent chain, both through Standort.IsParentContainer and through the local isParentContainer.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Windows.Forms;
using Infralution.Controls;
using System.Drawing;
using LanvaFen.Properties;
using System.Data;
using LanvaFen.BLL;
using ZenraVo.BLL;

namespace LanvaFen.Controls.VTPruefungen
{
    class CellWidgetStandort : CellWidget
    {
        #region attributes
        /// <summary>
        /// Raised on click with EventArgs.Empty. The sender is the clicked container Standort, or
        /// the parent container returned by getParentContainer.
        /// </summary>
        public event EventHandler ContainerClicked;
        /// <summary>
        /// Images are taken from resources once in the constructor; the staff icons are converted
        /// to bitmaps there.
        /// </summary>
        Bitmap imgStandort = null;
        Bitmap imgStandortInaktiv = null;
        Bitmap imgObjekt = null;
        Bitmap imgObjektInaktiv = null;
        Bitmap imgPersonalFrau = null;
        Bitmap imgPersonalMann = null;
        Bitmap imgMobil = null;
        /// <summary>
        /// Icon edge in pixels; PaintText shifts the text by this plus one.
        /// </summary>
        int imageWidth;
        DataRow[] rows;
        /// <summary>
        /// Set as a side effect whenever Text reads a DataRow item.
        /// </summary>
        DataRow row;
        #endregion

        public CellWidgetStandort(RowWidget rowWidget, Column column) : base(rowWidget, column)         
        {
            imgStandort = Resources.f_houseSW;
            imgStandortInaktiv = Resources.f_houseSWInaktiv;
            imgObjekt = Resources.f_house;
            imgObjektInaktiv = Resources.f_houseInaktiv;
            imgPersonalFrau = Resources.Frau.ToBitmap();
            imgPersonalMann = Resources.Mann.ToBitmap();
            imgMobil = Resources.f_lorry;
            
            imageWidth = 16;

        }

        /// <summary>
        /// The hand cursor appears only for a value of exact type Standort that is a container or
        /// has a container ancestor. Any other value, including empty or null, resets to the
        /// default cursor, so the cursor is recomputed on every enter.
        /// </summary>
        public override void OnMouseEnter(MouseEventArgs e)
        {
            Boolean blnContainer = false;
            
            if (CellData.Value != null)
            {
                if (CellData.Value.ToString().Length > 0)
                {
                    if (CellData.Value.GetType() == typeof(Standort))
                    {
                        Standort standort = (Standort)CellData.Value;

                        if (standort.IstContainer || standort.IsParentContainer())
                            blnContainer = true;
                        
                    }
                }
            }

            if (blnContainer)
                Tree.Cursor = Cursors.Hand;
            else
                Tree.Cursor = Cursors.Default;

        }

        public override void OnMouseLeave(EventArgs e)
        {
            // The default cursor is always restored so the hand set in OnMouseEnter does not
            // linger over other cells.
            Tree.Cursor = Cursors.Default;
            
        }

        public override void OnClick(EventArgs e)
        {
            
            if (CellData.Value != null)
            {
                if (CellData.Value.ToString().Length > 0)
                {
                    // The tooltip is set only here, on click: a Standort gets its full name and a
                    // Personal its ToString.
                    CellData.AlwaysDisplayToolTip = true;
                    Type type = CellData.Value.GetType();

                    if (type == typeof(Standort))
                    {
                        Standort standort = (Standort)CellData.Value;

                        CellData.ToolTip = standort.BezeichnungKomplett;

                        // A container raises the event with itself as sender. Otherwise, if an
                        // ancestor is a container, the event carries that parent. No event is
                        // raised when getParentContainer returns null or when nobody is
                        // subscribed.
                        if (standort.IstContainer)
                        {
                            if (ContainerClicked != null)
                                ContainerClicked(standort, EventArgs.Empty);
                        }
                        else if (standort.IsParentContainer())
                        {
                            Standort parent = standort.getParentContainer(standort);

                            if (parent != null)
                            {
                                if (ContainerClicked != null)
                                    ContainerClicked(parent, EventArgs.Empty);
                            }
                        }
                        
                    }
                    else if (type == typeof(Personal))
                    {
                        Personal personal = (Personal)CellData.Value;
                        CellData.ToolTip = personal.ToString();
                    }

                }
            }
        }

        

        protected override string Text
        {
            // For a DataRow item, a Standort value gives BezeichnungKomplett, a Personal value
            // gives its ToString, and any other value gives its ToString; a null or empty value
            // gives null. A null item, or one whose type is not exactly DataRow, also gives null.
            get
            {
                if(Row.Item != null)
                {
                    
                    if (Row.Item.GetType() == typeof(DataRow))
                    {
                        row = (DataRow)Row.Item;
                        if (row.Table.TableName.Equals("TBL_INVENTAR"))
                        {
                            if (CellData.Value != null)
                            {
                                if (CellData.Value.ToString().Length > 0)
                                {
                                    string strValue = null;
                                    Type type = CellData.Value.GetType();

                                    if (type == typeof(Standort))
                                    {
                                        strValue = ((Standort)CellData.Value).BezeichnungKomplett;
                                    }
                                    else if (type == typeof(Personal))
                                    {
                                        strValue = ((Personal)CellData.Value).ToString();
                                    }
                                    else
                                        strValue = CellData.Value.ToString();


                                    return strValue;
                                }
                                else
                                    return null;
                            }else
                                return null;
                        }
                        else
                        {

                            if (CellData.Value != null)
                            {
                                if (CellData.Value.ToString().Length > 0)
                                {
                                    string strValue = null;
                                    Type type = CellData.Value.GetType();

                                    if (type == typeof(Standort))
                                    {
                                        strValue = ((Standort)CellData.Value).BezeichnungKomplett;
                                    }
                                    else if (type == typeof(Personal))
                                    {
                                        strValue = ((Personal)CellData.Value).ToString();
                                    }
                                    else
                                        strValue = CellData.Value.ToString();


                                    return strValue;
                                }
                                else
                                    return null;
                            }else
                                return null;
                        }
                    }
                }else
                    return null;

                return null;
            }

            
        }

        protected override void PaintText(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, Infralution.Controls.Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            

            // The text starts 17 pixels right of the given bounds. With X 40 and width 200, it is
            // drawn at X 57 with width 183, leaving room for the 16-pixel icon drawn at X 41. The
            // Text property is drawn rather than the text argument.
            bounds.X += imageWidth +1;
            bounds.Width -= imageWidth +1;

            style.DrawString(graphics, Text, bounds);
        }
        
        /// <summary>
        /// Returns true if pStandort, or any Standort reached through Parent, has IstContainer set.
        /// For a chain C, B, A where only A is a container, the call on C recurses to B and then to
        /// A. A returns true, and that result propagates back to C.
        /// </summary>
        private bool isParentContainer(Standort pStandort)
        {
            bool hasMyParentContainer = pStandort.IstContainer;

            if (pStandort.Parent != null)
            {
                if (isParentContainer(pStandort.Parent))
                {
                    return true;
                }
            }
            return hasMyParentContainer;
        }
            

        /// <summary>
        /// Icon priority for a Standort: first its own container flag, then a container ancestor,
        /// both of which draw imgMobil. Otherwise IstObjekt chooses the object images and the rest
        /// get the location images, each split into active and inactive by Aktiv.
        /// </summary>
        protected override void PaintForeground(System.Drawing.Graphics graphics, Infralution.Controls.Style style, bool printing)
        {
            CellData.AlwaysDisplayToolTip = true;

            // A DBNull value skips both icon and text; a null value skips only the icon and still
            // paints the text.
            if (CellData.Value != DBNull.Value)
            {
                if (CellData.Value!=null)
                {
                    Type type = CellData.Value.GetType();
                    if (type == typeof(Standort))
                    {
                        Standort standort = (Standort)CellData.Value;

                        if(standort != null)
                        {
                            if (standort.IstContainer)
                            {
                                DrawingUtilities.DrawImage(graphics, imgMobil, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                            }
                            else
                            {
                                if (isParentContainer(standort))
                                {
                                    DrawingUtilities.DrawImage(graphics, imgMobil, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                                }
                                else
                                {
                                    if (standort.IstObjekt)
                                    {
                                        if (standort.Aktiv)
                                            DrawingUtilities.DrawImage(graphics, imgObjekt, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                                        else
                                            DrawingUtilities.DrawImage(graphics, imgObjektInaktiv, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                                    }
                                    else
                                    {
                                        if (standort.Aktiv)
                                            DrawingUtilities.DrawImage(graphics, imgStandort, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                                        else
                                            DrawingUtilities.DrawImage(graphics, imgStandortInaktiv, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                                    }
                                }
                            }
                        }
                    }
                    else if (type == typeof(Personal))
                    {
                        Personal personal = (Personal)CellData.Value;

                        if(personal != null)
                        {
                            // Only the exact string "weiblich" selects the female icon; any other
                            // Geschlecht value gets the male one.
                            if(personal.Geschlecht.Equals("weiblich"))
                            {
                                DrawingUtilities.DrawImage(graphics, imgPersonalFrau, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                            }else
                            {
                                DrawingUtilities.DrawImage(graphics, imgPersonalMann, new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth), ImageDrawMode.Fit);
                            }
                        }
                    }


                }

                // The full cell Bounds are passed here; PaintText itself moves the text past the
                // icon drawn above.
                PaintText(graphics, Bounds, style, Text);
            }
            
        }
    }        
}
