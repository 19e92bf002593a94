/*
 * Renders a cell whose value is a BLL.Standort or a BLL.Personal, drawing a 20 px icon at the left
 * with the text beside it. A location shows its BezeichnungKomplett, with a lorry icon when its
 * definition's CodeFlag is "M", a house icon when it is an object, and a black-and-white house
 * otherwise. A person shows first and last name, with a female or male icon chosen from
 * Geschlecht. Any other value gets no icon and null text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR
{
    class CellWidgetStandortPersonal : CellWidget, ICellWidget
    {
        Bitmap imgStationaer = null;
        Bitmap imgObjekt = null;
        Bitmap imgMobil = null;
        Bitmap imgPersonalFrau = null;
        Bitmap imgPersonalMann = null;
        private int imageWidth;
        public CellWidgetStandortPersonal(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            imgStationaer = Properties.Resources.f_houseSW;
            imgObjekt = Properties.Resources.f_house;
            imgMobil = Properties.Resources.f_lorry;
            imgPersonalFrau = Properties.Resources.Frau.ToBitmap();
            imgPersonalMann = Properties.Resources.Mann.ToBitmap();
            // An imageWidth of 20 sets both the square icon size and the text indent in PaintText.
            imageWidth = 20;
        }
        public string DrawnText
        {
            get { return Text; }
        }

        /// <summary>
        /// A null value, or one whose string form is empty, yields null. The type test is exact, so
        /// a value of a class derived from Standort or Personal also yields null. A Personal shows
        /// Vorname and Nachname joined by a single space.
        /// </summary>
        protected override string Text
        {
            get
            {
                if (CellData.Value != null && CellData.Value.ToString().Length > 0)
                {
                    if (CellData.Value.GetType() == typeof(BLL.Standort))
                    {
                        return ((BLL.Standort)CellData.Value).BezeichnungKomplett;
                    }
                    else
                    {
                        if (CellData.Value.GetType() == typeof(BLL.Personal))
                        {
                            BLL.Personal personal = (BLL.Personal)CellData.Value;
                            return personal.Vorname + " " + personal.Nachname;
                        }
                        else
                            return null;
                    }
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// The indent has no extra gap, so bounds X=10, Width=200 become X=30, Width=180. The Text
        /// property is drawn, not the text argument.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            bounds.X += imageWidth;
            bounds.Width -= imageWidth;
            style.DrawString(graphics, Text, bounds);
        }

        //
        // Bilder für mobile Container, Objekt, stationärer Standort
        //
        protected override void PaintForeground(Graphics graphics, Style style, bool printing)
        {
            CellData.AlwaysDisplayToolTip = true;

            // A null value skips the icon, but PaintText still runs, with a null Text.
            if (CellData.Value != null)
            {
                if (CellData.Value.GetType() == typeof(BLL.Standort))
                {
                    BLL.Standort standort = (BLL.Standort)CellData.Value;

                    if (standort != null)
                    {
                        // CodeFlag is read through Definition, so a Standort reaching this line
                        // needs a Definition with a non-null CodeFlag.
                        if (standort.Definition.CodeFlag.Equals("M"))
                        {
                            DrawingUtilities.DrawImage(graphics, imgMobil,
                                new Rectangle(Bounds.X , Bounds.Y,
                                imageWidth, imageWidth), ImageDrawMode.Stretch);
                        }
                        else
                        {
                            if (standort.IstObjekt)
                                DrawingUtilities.DrawImage(graphics, imgObjekt,
                                    new Rectangle(Bounds.X, Bounds.Y,
                                    imageWidth, imageWidth), ImageDrawMode.Stretch);
                            else
                                DrawingUtilities.DrawImage(graphics, imgStationaer,
                                    new Rectangle(Bounds.X, Bounds.Y,
                                    imageWidth, imageWidth), ImageDrawMode.Stretch);
                        }
                    }
                }
                else
                {
                    if (CellData.Value.GetType() == typeof(BLL.Personal))
                    {
                        BLL.Personal personal = (BLL.Personal)CellData.Value;
                        if (personal != null)
                        {
                            // Person icons sit one pixel in from the corner, while location icons
                            // sit exactly at it.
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
            // The icon is drawn first, then the text in the full cell bounds; PaintText shifts the
            // text right by the icon width.
            PaintText(graphics, Bounds, style, Text);
        }
    }
}
