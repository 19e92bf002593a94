/*
 * A `VirtualTree` control for inventory data that decides which rows get children, colours nested
 * rows and supplies the custom cell widgets by column name. `GetChildren` and `GetRowData` are
 * wired in the constructor. `CreateCellWidget` hands the shared status dictionary to each
 * inventory number cell and routes both location cells' `ContainerClicked` to the tree's own
 * event. Callers fill `Inventarstatus`; until it holds entries, inventory numbers are drawn
 * without status icons.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using Infralution.Controls.VirtualTree;
using ZenraVo.CTR.InventarTree.CellWidgets;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.CTR.InventarTree
{
    public class InventarTree : VirtualTree
    {
        /// <summary>
        /// Created once and never replaced. Every `InventarnummerCellWidget` holds this same
        /// instance, so it must be filled in place rather than swapped.
        /// </summary>
        private Dictionary<int, BLL.InventarStatus> inventarstatus;

        public Dictionary<int, BLL.InventarStatus> Inventarstatus
        {
            get { return inventarstatus; }
        }

        public event EventHandler ContainerClicked;

        public InventarTree()
        {
            InitializeComponent();
            base.GetChildren += new GetChildrenHandler(InventarTree_GetChildren);
            base.GetRowData += new GetRowDataHandler(InventarTree_GetRowData);
            inventarstatus = new Dictionary<int, BLL.InventarStatus>();
        }

        /// <summary>
        /// Level‑1 rows that have children, and every deeper row, get a grey background. The style
        /// is copied from the even style so its other settings are kept, and even and odd rows
        /// share it, so these rows do not alternate.
        /// </summary>
        private void InventarTree_GetRowData(object sender, GetRowDataEventArgs e)
        {
            if (e.Row.Level == 1)
            {
                if (e.Row.NumChildren > 0)
                {
                    Infralution.Controls.Style rowStyle = new Infralution.Controls.Style(e.RowData.EvenStyle);
                    rowStyle.BackColor = Color.Gainsboro;
                    e.RowData.EvenStyle = rowStyle;
                    e.RowData.OddStyle = rowStyle;
                        
                }
            }
            else if (e.Row.Level > 1)
            {
                Infralution.Controls.Style rowStyle = new Infralution.Controls.Style(e.RowData.EvenStyle);
                rowStyle.BackColor = Color.Gainsboro;
                e.RowData.EvenStyle = rowStyle;
                e.RowData.OddStyle = rowStyle;
            }
        }

        private void InventarTree_GetChildren(object sender, GetChildrenEventArgs e)
        {
            // Rows without a binding are left without children.
            RowBinding rowBinding = GetRowBinding(e.Row);
            if (rowBinding == null) return;
            
            IList children = rowBinding.GetChildrenForRow( e.Row );
            // Only lists with zero or two or more entries are assigned, so an item with exactly
            // one location has no expandable child. The root keeps a single item.
            if (children != null && (children.Count != 1 || e.Row.Level == 0))
                e.Children = children;
        }

        #region Spaltenbilder

        /// <summary>
        /// Picks a widget by the column's `Name`, so renamed columns fall back to the default
        /// widget.
        /// </summary>
        protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
        {
            switch (column.Name)
            {
                case "Inventarnummer":
                    return new InventarnummerCellWidget(rowWidget, column, inventarstatus);
                case "StandortBezeichnung":
                    StandortBezeichnungCellWidget sb = new StandortBezeichnungCellWidget(rowWidget, column);
                    sb.ContainerClicked += new EventHandler(cw_ContainerClicked);
                    return sb;
                case "Menge":
                    return new MengeGesamtCellWidget(rowWidget, column);
                case "WarengruppenID":
                    return new CellWidgetWarengruppe(rowWidget, column);
                case "StandortID":
                    CellWidgetStandort cw = new CellWidgetStandort(rowWidget, column);
                    cw.ContainerClicked += new EventHandler(cw_ContainerClicked);
                    return cw;
                case "vcolBestandProzentual":
                    return new CellWidgetBestandProzentual(rowWidget, column);
                default:
                    return base.CreateCellWidget(rowWidget, column);
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// Passes the original sender through unchanged. From `StandortBezeichnungCellWidget` that
        /// sender is the container's inventory id.
        /// </summary>
        private void cw_ContainerClicked(object sender, EventArgs e)
        {
            if (ContainerClicked != null)
                ContainerClicked(sender, e);
        }

        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        ///</summary> 
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // InventarTree
            // 
            this.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;

            this.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.RowSelectedStyle.BorderWidth = ((short)(1));
            this.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RowStyle.BackColor = System.Drawing.Color.White;
            this.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.RowStyle.BorderWidth = ((short)(1));
            this.ShowRootRow = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
