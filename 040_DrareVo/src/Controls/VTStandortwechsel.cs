/*
 * Sets up an Infralution VirtualTree as a flat list of rows from the T_STANDORTWECHSEL table, with
 * ten data-bound columns sorted descending by the first. setcontrol applies the styles, clears
 * earlier bindings and columns, and rebuilds them through builtFlatMode. Each createColumn call
 * registers a column and returns its cell binding. Columns whose name contains "Standort" get a
 * widget that shows only the second semicolon-separated part of a value.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrareVo.Controls
{
	class CellWidgetStandort : CellWidget
	{

		public CellWidgetStandort(RowWidget rowWidget, Column column) : base(rowWidget, column)
		{	
		}

		protected override void PaintText(Graphics graphics, Rectangle bounds, Infralution.Controls.Style style, String text)
		{
			// DBNull and null values are left alone. "A;B;C" splits into three parts and the cell
			// value becomes "B"; a value without a semicolon is unchanged. Since the value is
			// overwritten, a later paint of "B" no longer splits.
			if (CellData.Value != System.DBNull.Value && CellData.Value != null)
			{
				string[] teile = Convert.ToString(CellData.Value).Split(';');
				if (teile.Length > 1)
					CellData.Value = teile[1];
		
			}
						
			style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
		}

		
	}

	class VTStandortwechsel : VirtualTree
	{

		protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
		{
			

			// This substring test matches both Von-Standort and Zu-Standort; every other column
			// gets the library's default widget.
			if (column.Name.Contains("Standort"))
			{
				return new CellWidgetStandort(rowWidget, column);
			}
			return base.CreateCellWidget(rowWidget, column);
		}

		internal void setcontrol()
		{



			IndentWidth = 0;

			ShowRootRow = false;

			RowSelectedStyle.AlphaBlend = 200;
			RowSelectedStyle.BackColor = Color.FromArgb(255, 255, 128);
			RowSelectedStyle.BorderColor = SystemColors.ControlDark;
			RowSelectedStyle.ForeColor = ForeColor;

			RowSelectedUnfocusedStyle.BackColor = Color.FromArgb(255, 255, 128);
			RowSelectedUnfocusedStyle.ForeColor = ForeColor;

			RowStyle.BorderColor = SystemColors.ControlDark;

			BackgroundImageLayout = ImageLayout.Center;

			BackgroundImageMode = Infralution.Controls.ImageDrawMode.Center;
			

				
			RowStyle.BorderWidth = 1;

			LineColor = System.Drawing.Color.Gray;
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			// Clearing first keeps repeated setcontrol calls from doubling the bindings and
			// columns that builtFlatMode adds.
			RowBindings.Clear();
			Columns.Clear();

			builtFlatMode();


			
		}




		private void builtFlatMode()
		{
			

			Columns.Clear();

			// Both bindings target T_STANDORTWECHSEL, but only the row binding receives the cell
			// bindings.
			DataViewRowBinding bindingTBL_STANDORTWECHSELE = new DataViewRowBinding();
			DataRowRowBinding rowbindingTBL_STANDORTWECHSELE = new DataRowRowBinding();

			

			bindingTBL_STANDORTWECHSELE.Name = "viewBindingTBL_STANDORTWECHSEL";			
			bindingTBL_STANDORTWECHSELE.Table = "T_STANDORTWECHSEL";

			rowbindingTBL_STANDORTWECHSELE.Name = "rowBindingTBL_STANDORTWECHSEL";
			rowbindingTBL_STANDORTWECHSELE.Table = "T_STANDORTWECHSEL";

			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(115, "Zeit"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(150, "Benutzer"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(110, "Inventarnummer"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(110, "Anlagennummer"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(110, "Inventar"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(150, "Von-Standort"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(150, "Zu-Standort"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(100, "Menge"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(150, "Von-Kostenstelle"));
			rowbindingTBL_STANDORTWECHSELE.CellBindings.Add(createColumn(150, "Zu-Kostenstelle"));
			
			this.RowBindings.Add(bindingTBL_STANDORTWECHSELE);
			this.RowBindings.Add(rowbindingTBL_STANDORTWECHSELE);
			
			// Columns[0] exists only because the createColumn calls above add columns in order, so
			// this is the Zeit column.
			SortColumn = Columns[0];
			SortColumn.SortDirection = ListSortDirection.Descending;			
			MainColumn = Columns[0];


		}

		/// <summary>
		/// With auto-sizing off, nWidth is the fixed width; sField is used as caption, name and
		/// data field alike.
		/// </summary>
		private DataRowCellBinding createColumn(int nWidth, string sField)
		{


			Column column = new Column();
			DataRowCellBinding binding = new DataRowCellBinding();

			column.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.None;

			column.Caption = sField;
			column.DataField = sField;
			column.Name = sField;
			column.Resizable = true;
			column.Movable = true;
			column.Sortable = true;
			column.Resizable = true;			
			column.Width = nWidth;
			
			column.HeaderStyle.HorzAlignment = StringAlignment.Near;
			


			binding.Column = column;
			binding.Field = column.DataField;
			binding.LookupField = null;

			
			Columns.Add(column);

			return binding;
		}

		
		


		
	
	}
}
