using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LanvaFen.Controls.VTPruefungen;
using ZenraVo.BLL;
using ZenraVo.CTR;
using Infralution.Controls.VirtualTree;

namespace LanvaFen.Controls.VTPruefungen
{
	/// <summary>
	/// VirtualTree für die Prüfungen mit eigenen CellWidgets und eigener Sortierung der ID-Spalten.
	/// Baut auf ZenraVo.CTR.VirtualTree (selektive Suche, Kopieren, Spaltenoptionen) und legt seine
	/// Spalten wie VirtualTreeEx an (ColumnMinWidth, ColumnAutoSizePolicy, CreateColumn).
	/// </summary>
	public class VT_Pruefungen : ZenraVo.CTR.VirtualTree
	{
		#region EVENT-DECL 1
		/// <summary>
		/// Raised instead of the built-in sort for the grouping ID columns, so the handler has to
		/// do the sorting for them.
		/// </summary>
		public event SortColumnChangedDelegate SortColumnChangedCustomSort;
		public event EventHandler ContainerClicked;
		public delegate void SortColumnChangedDelegate(object sender, EventArgs e);
		#endregion EVENT-DECL

		#region FIELDS 1 - private
		private bool useCellWidgets = true;
		private ZenraVo.BLL.Rights userRights;
		private IContainer components;
		private ToolTip toolTip1;
		#endregion FIELDS

		#region ENCAPS 2 - public, internal

		public bool UseCellWidgets
		{
			get { return this.useCellWidgets; }
			set { this.useCellWidgets = value; }

		}

		public ZenraVo.BLL.Rights UserRights
		{
			get { return this.userRights; }
			set { this.userRights = value; }
		}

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

		#endregion ENCAPS

		/// <summary>
		/// Wie VirtualTreeEx.CreateColumn: fügt die Spalte dem Baum hinzu und gibt ihre Zellbindung zurück.
		/// </summary>
		public DataRowCellBinding CreateColumn(int nMinWidth, string sCaption, string sDataField)
		{
			Column cl = new Column();
			cl.AutoSizePolicy = eColumnAutoSizePolicy;
			cl.Caption = sCaption;
			cl.DataField = sDataField;
			cl.Name = sDataField;
			cl.Resizable = true;
			cl.Movable = true;
			cl.Sortable = true;
			cl.MinWidth = nMinWidth;
			cl.Width = nMinWidth;
			cl.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
			DataRowCellBinding cellBinding = new DataRowCellBinding();
			cellBinding.Column = cl;
			cellBinding.Field = cl.DataField;
			this.Columns.Add(cl);
			return cellBinding;
		}
		
		#region METHODS 6
		protected override void OnSortColumnChanged()
		{
			// Only these ID columns go to the custom sorter; every other column uses the control's
			// normal sorting.
			if (this.SortColumn.Name.Equals("WarengruppenID")
				|| this.SortColumn.Name.Equals("AbteilungsID")
				|| this.SortColumn.Name.Equals("KostenstellenID")
				|| this.SortColumn.Name.Equals("NutzungsartID")
				|| this.SortColumn.Name.Equals("StandortID"))
			{
				//User the DataSorter
				if (this.SortColumnChangedCustomSort != null) SortColumnChangedCustomSort(this, new EventArgs());
			}
			else
			{
				base.OnSortColumnChanged();
			}
		}

		/// <summary>
		/// Methode,um einen benutzerdefinierte Zeilenwiedergabe (CellWidget) zu erstellen.
		/// Die Methode wird aufgerufen, um Widget Renderer für jede Zelle zu erstellen,
		/// wenn die Zeilen aktualisiert werden.
		/// </summary>
		/// <param name="rowWidget"></param>
		/// <param name="column"></param>
		/// <returns></returns>
		protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
		{
			// When this is false, every column gets the default widget and the custom icons and
			// tooltips are not shown.
			if (this.useCellWidgets)
			{
				if (column.Name.Equals("StandortBezeichnung"))
				{
					CellWidgetStandort cw = new CellWidgetStandort(rowWidget, column);

					// A handler is attached to each new location widget, so that container clicks
					// from any row reach the tree's own ContainerClicked event.
					cw.ContainerClicked += new System.EventHandler(this.cw_ContainerClicked); //<-- neuer Eventhandler
					return cw;
				}
				else if (column.Name.Equals("PruefungenCount"))
				{
					return new CellWidgetPruefung(rowWidget, column);
				}
				else if (column.Name.Equals("Pruefungen"))
				{
					return new CellWidgetPruefung2(rowWidget, column);
				}
				else if (column.Name.Equals("PruefDatum"))
				{
					return new CellWidgetPruefDatum(rowWidget, column);
				}
				else if (column.Name.Equals("LastPruefDatum"))
				{
					return new CellWidgetLetztePruefung(rowWidget, column);
				}
				else if (column.Name.Equals("PruefTermin"))
				{
					return new CellWidgetTermin(rowWidget, column);
				}
				else
				{
					return base.CreateCellWidget(rowWidget, column);
				}
			}//end if use cellwidgets
			else
			{
				return base.CreateCellWidget(rowWidget, column);
			}
		}

		/// <summary>
		/// Leitet das ContainerClicked-Ereignis des CellWidgets weiter.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cw_ContainerClicked(object sender, EventArgs e)
		{
			// The widget is passed on as sender, so subscribers receive the cell widget rather
			// than the tree.
			if (this.ContainerClicked != null) ContainerClicked(sender, e);
		}

		/// <summary>
		/// InitializeComponent-Methode ist ab hier.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			SuspendLayout();
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipIcon = ToolTipIcon.Info;

			this.toolTip1.ToolTipTitle = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen124", GlobalDataPruefungen.Host.CultureInfo);
			// 
			// VT_Pruefungen
			// 
			this.ToolTipComponent = this.toolTip1;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			ResumeLayout(false);
		}
		#endregion METHODS
	}
}
