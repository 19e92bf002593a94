using System.ComponentModel;
using System.Drawing;
using Infralution.Controls.VirtualTree;

namespace MivaLia.CTR
{
	/// <summary>
	/// Der Baum der Serverberichte in vServerReports: eine flache Liste der Zeilen aus
	/// ReportDB.getServerReports (Serverbericht mit seiner Zuordnung zu Modul, Bereich und Gruppierung).
	/// </summary>
	public class VTServerReports : ZenraVo.CTR.VirtualTree
	{
		private int nColumnMinWidth = 120;
		private ColumnAutoSizePolicy eColumnAutoSizePolicy = ColumnAutoSizePolicy.Manual;

		public int ColumnMinWidth
		{
			get { return nColumnMinWidth; }
			set { nColumnMinWidth = value; }
		}

		public ColumnAutoSizePolicy ColumnAutoSizePolicy
		{
			get { return eColumnAutoSizePolicy; }
			set { eColumnAutoSizePolicy = value; }
		}

		/// <summary>
		/// Legt die Spalten der Verwaltung an: Serverbericht, Modul, Bereich, Gruppierung; die Zeilen
		/// sind die Zeilen der gebundenen DataView. Mehrfacher Aufruf legt sie nicht doppelt an.
		/// </summary>
		public void SetColumns_Verwaltung()
		{
			RowBindings.Clear();
			Columns.Clear();

			DataViewRowBinding viewBinding = new DataViewRowBinding();
			viewBinding.Name = "viewBindingServerReports";
			DataRowRowBinding rowBinding = new DataRowRowBinding();
			rowBinding.Name = "rowBindingServerReports";

			rowBinding.CellBindings.Add(createColumn("ServerReportName"));
			rowBinding.CellBindings.Add(createColumn("Modul"));
			rowBinding.CellBindings.Add(createColumn("Bereich"));
			rowBinding.CellBindings.Add(createColumn("Gruppierung"));

			RowBindings.Add(viewBinding);
			RowBindings.Add(rowBinding);

			SortColumn = Columns[0];
			SortColumn.SortDirection = ListSortDirection.Ascending;
			MainColumn = Columns[0];
		}

		private DataRowCellBinding createColumn(string sField)
		{
			Column column = new Column();
			column.AutoSizePolicy = eColumnAutoSizePolicy;
			column.Caption = sField;
			column.DataField = sField;
			column.Name = sField;
			column.Resizable = true;
			column.Movable = true;
			column.Sortable = true;
			column.MinWidth = nColumnMinWidth;
			column.Width = nColumnMinWidth;
			column.HeaderStyle.HorzAlignment = StringAlignment.Near;

			DataRowCellBinding binding = new DataRowCellBinding();
			binding.Column = column;
			binding.Field = column.DataField;
			Columns.Add(column);
			return binding;
		}
	}
}
