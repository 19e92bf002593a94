/*
 * Draws three custom cells of the inventory tree, each reading the `DataRow` behind its tree row:
 * the inventory number, the total quantity and the location name. `InventarnummerCellWidget` puts
 * 16‑pixel icons in front of the number for a booking, a container and a status looked up in a
 * shared status dictionary, then moves the text right past them. `MengeGesamtCellWidget` replaces
 * the text with a sum over child rows, or with the first location's quantity.
 * `StandortBezeichnungCellWidget` draws one icon per distinct location type found in the
 * `TBL_INVENTARTBL_INVENTAR_STANDORT` child rows. It also turns the cursor into a hand over
 * container rows and raises `ContainerClicked` when one is clicked.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using Infralution.Controls;
using ZenraVo.CTR.InventarTree;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.CTR.InventarTree.CellWidgets
{
    internal class InventarnummerCellWidget : CellWidget, ICellWidget
    {
        public string DrawnText
        {
            get { return this.Text; }
        }

        /// <summary>
        /// Edge length in pixels of every icon and also the step between icon slots: slot n starts
        /// at bounds.X + n * 16.
        /// </summary>
        private int imageWidth;
        Bitmap imgStatusEinsatzbereit = null;
        Bitmap imgStatusNichtEinsatzbereit = null;
        Bitmap imgStatusBedingtEinsatzbereit = null;
        Bitmap imgStatusAusgesondert = null;
        Bitmap imgStatusGeloescht = null;
        Bitmap imgContainer = null;
        Bitmap imgBuchung = null;
        /// <summary>
        /// Status table keyed by the numeric `Status` column. The owning tree passes its own
        /// instance, so entries it adds later show up on the next paint.
        /// </summary>
        Dictionary<int, BLL.InventarStatus> inventarStatus = null;

        /// <summary>
        /// Loads the icon bitmaps from the project resources and keeps the tree's status dictionary
        /// for lookups during painting.
        /// </summary>
        public InventarnummerCellWidget(RowWidget rowWidget, Column column, Dictionary<int, BLL.InventarStatus> pInventarStatus)
            : base(rowWidget, column)
        {
            if (imgStatusEinsatzbereit != null)
                imgStatusEinsatzbereit.Dispose();
            if (imgStatusNichtEinsatzbereit != null)
                imgStatusNichtEinsatzbereit.Dispose();
            if (imgStatusBedingtEinsatzbereit != null)
                imgStatusBedingtEinsatzbereit.Dispose();
            if (imgStatusAusgesondert != null)
                imgStatusAusgesondert.Dispose();
            if (imgStatusGeloescht != null)
                imgStatusGeloescht.Dispose();
            if (imgContainer != null)
                imgContainer.Dispose();
            if(imgBuchung != null)
                imgBuchung.Dispose();

            inventarStatus = pInventarStatus;

            imgStatusEinsatzbereit = Properties.Resources.flag_green;
            imgStatusNichtEinsatzbereit = Properties.Resources.flag_red;
            imgStatusBedingtEinsatzbereit = Properties.Resources.flag_yellow;
            imgStatusAusgesondert = Properties.Resources.flag_gray;
            imgStatusGeloescht = Properties.Resources.papierkorb;
            imgContainer = Properties.Resources.f_lorry;
            imgBuchung = Properties.Resources.Buchung;
            imageWidth = 16;
        }

        public override int GetOptimalWidth(Graphics graphics)
        {
            return base.GetOptimalWidth(graphics);
        }

        /// <summary>
        /// Draws the icons into consecutive 16‑pixel slots in the fixed order booking, container,
        /// status, then draws the text after the last used slot. Tooltip and colour are written to
        /// `CellData`, not to the style passed in.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            // Counts the icons drawn so far. It fixes the x position of the next icon and, at the
            // end, how far the text moves.
            Int32 intFirstImageAfterPosition = 0;
            // With a null or `DBNull` cell value no icon is drawn and no tooltip or colour is
            // changed; the text is drawn at the left edge.
            if (CellData.Value != DBNull.Value)
            {
                if(CellData.Value != null)
                {
                    // The tree's items must be `DataRow`s; the cast throws for any other item
                    // type.
                    DataRow dr = ((DataRow)Row.Item);
                    if (dr != null)
                    {
                        // Each column is checked before it is read, so rows from tables without it
                        // still paint; the icon for a missing column is just left out.
                        if (dr.Table.Columns.Contains("BuchungsID"))
                        {
                            // Any non‑null `BuchungsID` counts as a booking. Because it is checked
                            // first, this icon always takes slot 0.
                            if (dr["BuchungsID"] != DBNull.Value)
                            {
                                DrawingUtilities.DrawImage(graphics,
                                                            imgBuchung,
                                                            new Rectangle(bounds.X, bounds.Y, imageWidth, imageWidth),
                                                            ImageDrawMode.StandardExtend);
                                intFirstImageAfterPosition++;
                            }
                        }
                        
                        if (dr.Table.Columns.Contains("Container"))
                        {
                            if (dr["Container"] != DBNull.Value)
                            {
                                // Only a value that converts to true draws the container icon. It
                                // lands in slot 0 or 1, depending on whether a booking icon came
                                // before it.
                                if (Convert.ToBoolean(dr["Container"]))
                                {
                                    DrawingUtilities.DrawImage(graphics,
                                                                imgContainer,
                                                                new Rectangle(bounds.X + (intFirstImageAfterPosition) * imageWidth, bounds.Y, imageWidth, imageWidth),
                                                                ImageDrawMode.StandardExtend);
                                    intFirstImageAfterPosition++;
                                }
                            }
                        }
                        if (dr.Table.Columns.Contains("InventarID"))
                        {
                            // The id is compared as text, so only a value whose string is exactly
                            // "-1" marks the item as not found.
                            if (dr["InventarID"].ToString() == "-1") 
                            {
                                CellData.ToolTip = "Inventar wurde nicht gefunden";
                                CellData.EvenStyle.ForeColor = System.Drawing.Color.Red;
                                CellData.OddStyle.ForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                CellData.ToolTip = "";
                                CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        
                        // This block runs after the InventarID check. When statuses are loaded,
                        // its tooltip and colour overwrite the red "not found" marking.
                        if (dr.Table.Columns.Contains("Status"))
                        {

                            if (inventarStatus != null && inventarStatus.Count > 0)
                            {
                                
                                // Every `Status` value must be a key in the dictionary; a missing
                                // key throws here. A null `Status` makes `Convert.ToInt32` return
                                // 0, so key 0 is used.
                                BLL.InventarStatus invStatus = inventarStatus[Convert.ToInt32(dr["Status"])];

                                // Upper‑casing makes the name comparisons below case‑insensitive.
                                string bez = invStatus.Bezeichnung.ToUpper();
                                
                                // A ready item gets no icon, so its text stays right after any
                                // booking or container icon.
                                if(bez.Equals("EINSATZBEREIT"))
                                {
                                    CellData.ToolTip = invStatus.Bezeichnung;
                                    CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                    CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                }
                                else if ( bez.Equals("BEDINGT EINSATZBEREIT") )
                                {
                                    DrawingUtilities.DrawImage(graphics,
                                                            imgStatusBedingtEinsatzbereit,
                                                            new Rectangle(bounds.X + (intFirstImageAfterPosition) * imageWidth, bounds.Y, imageWidth, imageWidth),
                                                            ImageDrawMode.StandardExtend);
                                    CellData.ToolTip =invStatus.Bezeichnung;
                                    CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                    CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                    intFirstImageAfterPosition++;
                                }
                                else if ( bez.Equals("NICHT EINSATZBEREIT") )
                                {
                                    DrawingUtilities.DrawImage(graphics,
                                                            imgStatusNichtEinsatzbereit,
                                                            new Rectangle(bounds.X + (intFirstImageAfterPosition) * imageWidth, bounds.Y, imageWidth, imageWidth),
                                                            ImageDrawMode.StandardExtend);
                                    CellData.ToolTip = invStatus.Bezeichnung;
                                    CellData.EvenStyle.ForeColor = System.Drawing.Color.Red;
                                    CellData.OddStyle.ForeColor = System.Drawing.Color.Red;
                                    intFirstImageAfterPosition++;
                                }
                                else if ( bez.Equals("AUSGESONDERT") )
                                {
                                    DrawingUtilities.DrawImage(graphics,
                                                            imgStatusAusgesondert,
                                                            new Rectangle(bounds.X + (intFirstImageAfterPosition) * imageWidth, bounds.Y, imageWidth, imageWidth),
                                                            ImageDrawMode.StandardExtend);
                                    CellData.ToolTip = invStatus.Bezeichnung;
                                    CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                    CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                    intFirstImageAfterPosition++;
                                }
                                else if ( bez.Equals("GELOESCHT") || bez.Equals("ZUM LÖSCHEN VERMERKT") )
                                {
                                    DrawingUtilities.DrawImage(graphics,
                                                            imgStatusGeloescht,
                                                            new Rectangle(bounds.X + (intFirstImageAfterPosition) * imageWidth, bounds.Y, imageWidth, imageWidth),
                                                            ImageDrawMode.StandardExtend);
                                    CellData.ToolTip = invStatus.Bezeichnung;
                                    CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                    CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                    intFirstImageAfterPosition++;
                                }
                                else
                                {
                                    CellData.ToolTip = invStatus.Bezeichnung;
                                    CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                    CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                                }
                                
                            }
                            else
                            {
                                CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
                                CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                }
            }
            // Example: a booked container item that is partly ready draws three icons, so the text
            // starts 48 px right of the cell edge and is 48 px narrower.
            bounds.X+= (intFirstImageAfterPosition) * imageWidth;
            bounds.Width-= (intFirstImageAfterPosition) * imageWidth;
            style.DrawString(graphics, Text,
                                    new Rectangle(bounds.X, bounds.Y, 
                                                  bounds.Width, bounds.Height));
        }

    }

    /// <summary>
    /// Quantity cell whose text depends on how many child rows the tree gave the row.
    /// </summary>
    internal class MengeGesamtCellWidget : CellWidget, ICellWidget
    {
        public string DrawnText
        {
            get { return this.Text; }
        }

        public MengeGesamtCellWidget(RowWidget oRowWidget, Column oColumn)
            : base (oRowWidget, oColumn)
        {
        }

        /// <summary>
        /// Sums the `Menge` column over all child items. Values that do not parse as decimal under
        /// the current culture are skipped, and so are children whose table lacks the column.
        /// </summary>
        decimal AccumulateQuantity(Row row)
        {
            // Starts from zero with scale 1 (0.0). Decimal addition keeps the larger scale, so the
            // sum always shows at least one decimal place: 0.0 + 3 + 2 gives 5.0.
            decimal d = new decimal(0, 0, 0, false, 1);
           
            foreach (DataRow R in row.ChildItems)
            {
                if (R.Table.Columns.Contains("Menge"))
                {
                    decimal u;
                    if (decimal.TryParse(R["Menge"].ToString(), out u))
                        d += u;
                }
            }

            return d;
        }

        /// <summary>
        /// Example: three children with quantities 4, 5 and 3 give "12.0 (3 Standorte)", with the
        /// decimal separator of the current culture.
        /// </summary>
        string QuantityAsString(Row row)
        {
            return (string.Format(AccumulateQuantity(row).ToString() + " ({0} Standorte)",
                 row.NumChildren));
        }

        /// <summary>
        /// Reads the first related row through the `TBL_INVENTARTBL_INVENTAR_STANDORT` relation of
        /// the current row's `DataRow` and shows its `Menge`. Without related rows it falls back to
        /// the bound value.
        /// </summary>
        string SetParentQuantity(Row r)
        {
            DataRow dr = ((DataRow)Row.Item);
            
            DataRow[] ChildrenRows = dr.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");
            if (ChildrenRows.Length > 0)

                return ChildrenRows[0]["Menge"].ToString();
            else
                return base.Text;
        }

        /// <summary>
        /// The tree gives no children to an item with exactly one location. So 0 children means
        /// "show that single location's quantity", more than one means "show the sum", and exactly
        /// one shows the bound value unchanged.
        /// </summary>
        protected override string Text
        {
            get
            {
                if (Row.NumChildren > 1)
                    return (QuantityAsString(Row));
                else if (Row.NumChildren == 0)
                    return (SetParentQuantity(Row));
                else
                    return base.Text;
            }
        }
    }

    /// <summary>
    /// Location cell that shows icons for the kinds of locations an item sits at and lets container
    /// locations be clicked.
    /// </summary>
    internal class StandortBezeichnungCellWidget : CellWidget, ICellWidget
    {

        /// <summary>
        /// Raised with the container's inventory id (an int, 0 when unknown) as sender, not with
        /// the widget.
        /// </summary>
        public event EventHandler ContainerClicked;

        public string DrawnText
        {
            get { return this.Text; }
        }

        private int imageWidth;
        Bitmap imgStandort = null;
        Bitmap imgStandortInaktiv = null; 
        Bitmap imgObjekt = null;
        Bitmap imgObjektInaktiv = null; 
        Bitmap imgPersonalFrau = null;
        Bitmap imgPersonalMann = null;
        Bitmap imgMobil = null;

        /// <summary>
        /// Type codes already drawn during the current `PaintForeground` call ("S", "O", "M", "PW",
        /// "PM"). It is rebuilt there before each row's icons and keeps each type to one icon.
        /// </summary>
        List<string> _alreadyPaintedIconTypes;

        public StandortBezeichnungCellWidget(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
            if (imgStandort != null)
                imgStandort.Dispose();
            if (imgStandortInaktiv != null)
                imgStandortInaktiv.Dispose();
            if (imgObjekt != null)
                imgObjekt.Dispose();
            if(imgObjektInaktiv != null)
                imgObjektInaktiv.Dispose();
            if (imgPersonalFrau != null)
                imgPersonalFrau.Dispose();
            if (imgPersonalMann != null)
                imgPersonalMann.Dispose();
            if (imgMobil != null)
                imgMobil.Dispose();

            imgStandort = Properties.Resources.f_houseSW;
            imgStandortInaktiv = Properties.Resources.f_houseSWInaktiv;
            imgObjekt = Properties.Resources.f_house;
            imgObjektInaktiv = Properties.Resources.f_houseInaktiv;
            imgPersonalFrau = Properties.Resources.Frau.ToBitmap();
            imgPersonalMann = Properties.Resources.Mann.ToBitmap();
            imgMobil = Properties.Resources.f_lorry;
            imageWidth = 16;
        }

        /// <summary>
        /// A row counts as a container when `IsContainer` parses as true or `STANDORTTYP` is "M".
        /// Any other value gives the default cursor.
        /// </summary>
        public override void OnMouseEnter(MouseEventArgs e)
        {
            bool isContainer = false;
            DataRow dr = ((DataRow)Row.Item);
            if (dr == null) return;

            // A leaf below level 1 is a location row and is checked directly. A level‑1 row
            // without tree children is an item with at most one location, so its first related
            // location row is checked. Level‑1 rows with several locations never show the hand.
            if (Row.NumChildren == 0 && Row.Level > 1)
            {// Child
                if (dr.Table.Columns.Contains("IsContainer"))
                    bool.TryParse(dr["IsContainer"].ToString(), out isContainer);

                if (dr.Table.Columns.Contains("STANDORTTYP"))
                {
                    if (dr["STANDORTTYP"].ToString().Equals("M"))
                        isContainer = true;
                }
            }
            else if (Row.NumChildren == 0 && Row.Level == 1)
            { // Parent
                DataRow[] ChildrenRows = dr.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");
                if (ChildrenRows != null && ChildrenRows.Length > 0)
                {
                    if (ChildrenRows[0].Table.Columns.Contains("IsContainer"))
                        bool.TryParse(ChildrenRows[0]["IsContainer"].ToString(), out isContainer);

                    if (ChildrenRows[0].Table.Columns.Contains("STANDORTTYP"))
                    {
                        if (ChildrenRows[0]["STANDORTTYP"].ToString().Equals("M"))
                            isContainer = true;
                    }
                }
            }

            if (isContainer)
                Tree.Cursor = Cursors.Hand;
            else
                Tree.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resets the cursor unconditionally, since `OnMouseEnter` may have set the hand cursor.
        /// </summary>
        public override void OnMouseLeave(EventArgs e)
        {
            Tree.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Uses the same row selection as `OnMouseEnter`, but reads `ContainerInventarId` instead
        /// of `STANDORTTYP`. A row of type "M" alone does not trigger the event here.
        /// </summary>
        public override void OnClick(EventArgs e)
        {
            bool isContainer = false;
            int containerInventarId = 0;
            DataRow dr = ((DataRow)Row.Item);
            if (dr == null) return;

            if (Row.NumChildren == 0 && Row.Level > 1)
            {// Child
                if (dr.Table.Columns.Contains("IsContainer"))
                    bool.TryParse(dr["IsContainer"].ToString(), out isContainer);

                if (dr.Table.Columns.Contains("ContainerInventarId"))
                    int.TryParse(dr["ContainerInventarId"].ToString(), out containerInventarId);
            }
            else if (Row.NumChildren == 0 && Row.Level == 1)
            { // Parent
                DataRow[] ChildrenRows = dr.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");
                if (ChildrenRows != null && ChildrenRows.Length > 0)
                {
                    if (ChildrenRows[0].Table.Columns.Contains("IsContainer"))
                        bool.TryParse(ChildrenRows[0]["IsContainer"].ToString(), out isContainer);

                    if (ChildrenRows[0].Table.Columns.Contains("ContainerInventarId"))
                        int.TryParse(ChildrenRows[0]["ContainerInventarId"].ToString(), out containerInventarId);
                }
            }
            

            // The event fires when either a positive container id or the `IsContainer` flag was
            // found. A container flagged without an id is reported with sender 0.
            if (containerInventarId > 0 | isContainer)
            {
                if (ContainerClicked != null)
                    ContainerClicked(containerInventarId, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// For a row without tree children, shows the name of the first related location row
        /// instead of the bound value, mirroring what `MengeGesamtCellWidget` does for quantities.
        /// </summary>
        string SetParentStandortBezeichnung(Row r)
        {
            if (r != null && r.NumChildren == 0)
            {
                DataRow dr = ((DataRow)Row.Item);
                if (dr == null)
                    return base.Text;
                
                DataRow[] ChildrenRows = dr.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");
                if (ChildrenRows != null && ChildrenRows.Length > 0)
                    return ChildrenRows[0]["StandortBezeichnung"].ToString();
                else
                    return base.Text;
            }
            else
                return base.Text;
        }
        

        /// <summary>
        /// Rows with several locations keep the bound value; single‑location items and location
        /// rows go through the lookup.
        /// </summary>
        protected override string Text
        {
            get
            {
                if (Row.NumChildren == 0)
                    return (SetParentStandortBezeichnung(Row));
                else
                    return base.Text;
            }
        }
        
        /// <summary>
        /// Reserves 17 px (one icon plus a 1‑pixel gap) on the left and draws `Text` in the rest.
        /// The `text` parameter is not used.
        /// </summary>
        protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
        {
            CellData.AlwaysDisplayToolTip = true;
            bounds.X += imageWidth + 1;
            bounds.Width -= imageWidth + 1;
            style.DrawString(graphics, Text, bounds);
        }


        /// <summary>
        /// Draws at most one icon for the given location row and returns the type code drawn, or an
        /// empty string when nothing was drawn. `_alreadyPaintedIconTypes` must be set before the
        /// call; any exception, including one from a null list, is swallowed and gives an empty
        /// string.
        /// </summary>
        private string SetStandortImage(DataRow row, bool isContainer, Graphics graphics, int iconCount)
        {
            try
            {
                // Without a `STANDORTTYP` column no icon can be chosen.
                if (!row.Table.Columns.Contains("STANDORTTYP")) return string.Empty;
                string sType = row["STANDORTTYP"].ToString();

                // "S" and "M" are plain locations, "P" is a person; any other type draws nothing.
                if (sType == "S" || sType == "M")
                {
                    // Type "M" forces the container icon even when the `IsContainer` flag was
                    // false.
                    if (sType.Equals("M")) isContainer = true;

                    bool isActive = false;
                    if (row.Table.Columns.Contains("StandortAktiv"))
                        bool.TryParse(row["StandortAktiv"].ToString(), out isActive);

                    if (isContainer)
                    {
                        // A type already drawn for this row returns an empty string, so the caller
                        // does not advance the slot.
                        if (!_alreadyPaintedIconTypes.Contains("M"))
                        {
                            DrawingUtilities.DrawImage(graphics,
                                                    imgMobil,
                                                    new Rectangle(Bounds.X + (iconCount) * imageWidth, Bounds.Y + 1, imageWidth, imageWidth),
                                                    ImageDrawMode.StandardExtend);
                            return "M";
                        }
                    }
                    else
                    {
                        // Non‑container locations split into objects and plain locations, each
                        // with an active and an inactive icon chosen by `StandortAktiv`. A missing
                        // or unparsable flag counts as inactive.
                        bool isObjekt = false;
                        if (row.Table.Columns.Contains("Objekt"))
                            bool.TryParse(row["Objekt"].ToString(), out isObjekt);

                        if (isObjekt)
                        {
                            if (!_alreadyPaintedIconTypes.Contains("O"))
                            {
                                if (isActive)
                                    DrawingUtilities.DrawImage(graphics,
                                                    imgObjekt,
                                                    new Rectangle(Bounds.X + (iconCount) * imageWidth, Bounds.Y + 1, imageWidth, imageWidth),
                                                    ImageDrawMode.StandardExtend);
                                else
                                    DrawingUtilities.DrawImage(graphics,
                                                    imgObjektInaktiv,
                                                    new Rectangle(Bounds.X + 1, Bounds.Y + 1, imageWidth, imageWidth),
                                                    ImageDrawMode.StandardExtend);
                                
                                return "O";
                            }

                        }
                        else
                        {
                            if (!_alreadyPaintedIconTypes.Contains("S"))
                            {
                                if(isActive)
                                    DrawingUtilities.DrawImage(graphics,
                                                    imgStandort,
                                                    new Rectangle(Bounds.X + (iconCount) * imageWidth, Bounds.Y + 1, imageWidth, imageWidth),
                                                    ImageDrawMode.StandardExtend);
                                else
                                    DrawingUtilities.DrawImage(graphics,
                                                    imgStandortInaktiv,
                                                    new Rectangle(Bounds.X + (iconCount) * imageWidth, Bounds.Y + 1, imageWidth, imageWidth),
                                                    ImageDrawMode.StandardExtend);

                                return "S";
                            }
                        }
                    }
                }
                else if (sType == "P")
                {
                    if (Global.dtPersonal != null)
                    {
                        // Looks up the person whose `ID` equals the location's `StandortID` in the
                        // global staff table. Without a match no icon is drawn.
                        DataRow[] drPersonal = Global.dtPersonal.Select("ID = " + row["StandortID"].ToString());
                        if (drPersonal.Length > 0)
                        {
                            string gender = drPersonal[0]["Geschlecht"].ToString();
                            // Only the exact value "weiblich" selects the female icon; every other
                            // gender value, including empty, gets the male icon.
                            if (gender.Equals("weiblich"))
                            {
                                if (!_alreadyPaintedIconTypes.Contains("PW"))
                                {
                                    DrawingUtilities.DrawImage(graphics,
                                                                imgPersonalFrau,
                                                                new Rectangle(Bounds.X + (iconCount) * imageWidth, Bounds.Y + 1, imageWidth, imageWidth),
                                                                ImageDrawMode.StandardExtend);
                                    return "PW";
                                }
                            }
                            else
                            {
                                if (!_alreadyPaintedIconTypes.Contains("PM"))
                                {
                                    DrawingUtilities.DrawImage(graphics,
                                                            imgPersonalMann,
                                                            new Rectangle(Bounds.X + (iconCount) * imageWidth, Bounds.Y + 1, imageWidth, imageWidth),
                                                            ImageDrawMode.StandardExtend);
                                    return "PM";
                                }
                            }
                        }
                    }
                }
                return string.Empty;
            }
            catch
            {
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Rows of the `TBL_LINEAR` table are painted by the base widget only. Other rows get the
        /// location icons from their related location rows, or from the row itself when it has
        /// none, and then the text.
        /// </summary>
        protected override void PaintForeground(Graphics graphics, Style style, bool printing)
        {
            DataRow dr = ((DataRow)Row.Item);
            if (dr.Table.TableName.Equals("TBL_LINEAR"))
            {
                base.PaintForeground(graphics, style, printing);
            }
            else
            {
                //display a image for all children rows
                if (dr != null)
                {
                    // Collects every location of the item through the data relation, independent
                    // of whether the tree shows them as children.
                    DataRow[] childrenRows = dr.GetChildRows("TBL_INVENTARTBL_INVENTAR_STANDORT");
                    int iconCount = 0;
                    if (childrenRows.Length > 0)
                    {
                        // A fresh list per paint, so icon types from earlier rows or earlier
                        // paints are not carried over.
                        _alreadyPaintedIconTypes = new List<string>();
                        foreach (DataRow cdr in childrenRows)
                        {
                            //isContainer
                            bool isContainer = false;
                            if (cdr.Table.Columns.Contains("IsContainer"))
                                bool.TryParse(cdr["IsContainer"].ToString(), out isContainer);
                            string picName = SetStandortImage(cdr, isContainer, graphics, iconCount);
                            if (picName.Length > 0)
                            {
                                _alreadyPaintedIconTypes.Add(picName);
                                // `SetStandortImage` never returns "P" itself, so one of these
                                // conditions always holds and `iconCount` advances after every
                                // drawn icon. Example: locations S, S, M draw the S icon in slot
                                // 0, skip the second S, and draw M in slot 1 (16 px).
                                if (!_alreadyPaintedIconTypes.Contains("S")) iconCount++;
                                else if (!_alreadyPaintedIconTypes.Contains("P")) iconCount++;
                                else if (!_alreadyPaintedIconTypes.Contains("M")) iconCount++;
                                else if (!_alreadyPaintedIconTypes.Contains("O")) iconCount++;
                            }
                        }
                    }
                    else
                    {
                        // A row without related locations, such as a location row itself, gets its
                        // own type icon in slot 0.
                        bool isContainer = false;
                        if (dr.Table.Columns.Contains("IsContainer"))
                            bool.TryParse(dr["IsContainer"].ToString(), out isContainer);

                        _alreadyPaintedIconTypes = new List<string>();
                        SetStandortImage(dr, isContainer, graphics, 0);
                    }
                }
                else
                {
                    base.PaintForeground(graphics, style, printing);
                }

                // Draw the text
                PaintText(graphics, Bounds, style, Text);
            }
        }

    
    }

}
