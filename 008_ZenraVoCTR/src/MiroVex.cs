/*
 * Extends the VirtualTree control so that known column names get their own cell widgets, and so
 * that sorting on five ID columns is handed to subscribers instead of the base sort. When
 * UseCellWidgets is true, CreateCellWidget maps each matching column name to a widget class;
 * otherwise, or for any other name, it builds the base widget. The location widget's
 * ContainerClicked is relayed through the tree's own ContainerClicked event.
 * CellWidgetBestandProzentual reads Istmenge, Sollmenge, Warnmenge and Mindestmenge from the row's
 * DataRow and uses them both for the percentage text and for the color and width of a bar behind
 * it.
 */
using System;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
	public class MiroVex : VirtualTree
	{
		public delegate void SortColumnChangedDelegate(object sender, EventArgs e);

		private IContainer components;
		private ToolTip toolTip1;
		/// <summary>
		/// Raised in place of the base sort handling whenever the sort column is one of the five ID
		/// columns, so subscribers must order those rows themselves.
		/// </summary>
		public event SortColumnChangedDelegate SortColumnChangedCustomSort;
		public event EventHandler ContainerClicked;
		/// <summary>
		/// Read only inside CreateCellWidget, so it decides which widget type is built for cells
		/// created while it holds its current value.
		/// </summary>
		private bool useCellWidgets = true;
		public bool UseCellWidgets
		{
			get { return useCellWidgets; }
			set { useCellWidgets = value; }
		}

		private Rights userRights;
		public Rights UserRights
		{
			get { return userRights; }
			set { userRights = value; }
		}


		public MiroVex()
		{
		}

		protected override void OnSortColumnChanged()
		{
			// Name comparisons are exact and case-sensitive. For a match, base.OnSortColumnChanged
			// is skipped entirely, so with no subscriber the tree does nothing on those columns.
			if (SortColumn.Name.Equals("WarengruppenID") || SortColumn.Name.Equals("AbteilungsID") || SortColumn.Name.Equals("KostenstellenID") || SortColumn.Name.Equals("NutzungsartID") || SortColumn.Name.Equals("StandortID"))
			{
				if (SortColumnChangedCustomSort != null)
					SortColumnChangedCustomSort(this, new EventArgs());
			}
			else
			{
				base.OnSortColumnChanged();
			}
		}

		/// <summary>
		/// The first name that matches wins, and any name outside the chain falls through to the
		/// base widget.
		/// </summary>
		protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
		{
			if (useCellWidgets)
			{
				if (column.Name.Equals("Inventarnummer"))
				{
					return new CellWidgetInventarnummer(rowWidget, column);
				}
				else if (column.Name.Equals("StandortID"))
				{
					CellWidgetStandort cws = new CellWidgetStandort(rowWidget, column);
					// Wiring each location widget to cw_ContainerClicked lets a click inside any
					// location cell reach subscribers of the tree's ContainerClicked, with the
					// widget as sender.
					cws.ContainerClicked += new EventHandler(cw_ContainerClicked);
					return cws;
				}
				else if (column.Name.Equals("AbteilungsID"))
				{
					return new CellWidgetAbteilung(rowWidget, column);
				}
				else if (column.Name.Equals("WarengruppenID"))
				{
					return new CellWidgetWarengruppe(rowWidget, column);
				}
				else if (column.Name.Equals("KostenstellenID"))
				{
					return new CellWidgetKostenstelle(rowWidget, column);
				}
				else if (column.Name.Equals("Pruefungen"))
				{
					return new CellWidgetPruefung2(rowWidget, column);
				}
				else if (column.Name.Equals("NutzungsartID"))
				{
					return new CellWidgetNutzungsart(rowWidget, column);
				}
				else if (column.Name.Equals("PruefDatum"))
				{
					return new CellWidgetPruefDatum(rowWidget, column);
				}
				else if (column.Name.Equals("LastPruefDatum"))
				{
					return new CellWidgetLetztePruefung(rowWidget, column);
				}
				else if (column.Name.Equals("BrandschauDurchgefuehrtAm"))
				{
					return new CellWidgetLetzteBrandschau(rowWidget, column);
				}
				else if (column.Name.Equals("BrandschauDatum"))
				{
					return new CellWidgetBrandschauDatum(rowWidget, column);
				}
				else if (column.Name.Equals("Notiz"))
				{
					return new CellWidgetNotiz(rowWidget, column);
				}
				else if (column.Name.Equals("Datum"))
				{
					return new CellWidgetDatum(rowWidget, column);
				}
				else if (column.Name.Equals("Ablaufdatum"))
				{
					return new CellWidgetAblaufdatum_Lehrgang(rowWidget, column);
				}
				else if (column.Name.Equals("bestanden_am"))
				{
					return new CellWidgetDatetime_toshortdate(rowWidget, column);
				}
				else if (column.Name.Equals("Sollmenge"))
				{
					return new CellWidgetSollmenge(rowWidget, column);
				}
				else if (column.Name.Equals("Warnmenge"))
				{
					return new CellWidgetWarnmenge(rowWidget, column);
				}
				else if (column.Name.Equals("Mindestmenge"))
				{
					return new CellWidgetMindestmenge(rowWidget, column);
				}
				else if (column.Name.Equals("IstMenge"))
				{
					return new CellWidgetIstMenge(rowWidget, column);
				}
				else if (column.Name.Equals("FehlMenge"))
				{
					return new CellWidgetFehlMenge(rowWidget, column);
				}
				else if (column.Name.Equals("vcolBestandProzentual"))
				{
					return new CellWidgetBestandProzentual(rowWidget, column);
				}
				else if (column.Name.Equals("NaechsterGeburtstag"))
				{
					return new CellWidgetNaechsterGeburtstag(rowWidget, column);
				}
				else if (column.Name.Equals("Personalnummer"))
				{
					return new CellWidgetPersonalnummer(rowWidget, column);
				}
				else if (column.Name.Equals("LetzteBrandschau"))
				{
					return new CellWidgetLetzteBrandschauDatum(rowWidget, column);
				}
				else if (column.Name.Equals("NaechsteBrandschau"))
				{
					return new CellWidgetNaechsteBrandschauDatum(rowWidget, column);
				}
				else if (column.Name.Equals("StandortName"))
				{
					return new CellWidgetStandortName(rowWidget, column);
				}
				return base.CreateCellWidget(rowWidget, column);
			}
			else
			{
				return base.CreateCellWidget(rowWidget, column);
			}
		}


		/// <summary>
		/// Passes on the widget's own sender and args, and does nothing when no handler is
		/// attached.
		/// </summary>
		private void cw_ContainerClicked(object sender, EventArgs e)
		{
			if (ContainerClicked != null)
				ContainerClicked(sender, e);
		}

		/// <summary>
		/// Creates the component container and an info-icon tooltip, and sets that tooltip as the
		/// tree's ToolTipComponent between BeginInit and EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "test";
			this.ToolTipComponent = this.toolTip1;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

	}


	/// <summary>
	/// Shows Istmenge as a percentage of Sollmenge over a bar whose width follows the percentage
	/// and whose color follows the stock level.
	/// </summary>
	class CellWidgetBestandProzentual : CellWidget, ICellWidget
	{
		public string DrawnText
		{
			get { return Text; }
		}

		public CellWidgetBestandProzentual(RowWidget rowWidget, Column column)
			: base(rowWidget, column)
		{
		}

		public override int GetOptimalWidth(Graphics graphics)
		{
			return base.GetOptimalWidth(graphics);
		}

		/// <summary>
		/// row is overwritten each time Text is read.
		/// </summary>
		DataRow[] rows;
		DataRow row;
		/// <summary>
		/// The type test is exact, so only an item whose runtime type is DataRow itself gets the
		/// percentage. For example, Istmenge 30 and Sollmenge 40 give "75.00%", with the decimal
		/// separator taken from the current culture. A non-positive Sollmenge gives an empty
		/// string.
		/// </summary>
		protected override string Text
		{
			get
			{
				if (Row.Item != null)
				{
					if (Row.Item.GetType() == typeof(DataRow))
					{
						row = (DataRow)(Row.Item);
						if (getBestandProzentual(row) != -1)
							return getBestandProzentual(row).ToString("F2") + "%";
						else
							return "";
					}
					else
						return base.Text;

				}
				else
					return base.Text;
			}
		}

		/// <summary>
		/// Both fields are parsed from their string form, so DBNull or non-numeric content makes
		/// Convert.ToDecimal throw. Returns -1 as a marker when Sollmenge is zero or negative,
		/// which avoids dividing by zero. For example, 30 * 100 / 40 gives 75.
		/// </summary>
		private decimal getBestandProzentual(DataRow row)
		{
			decimal dIstMenge = Convert.ToDecimal(row["Istmenge"].ToString());
			decimal dSollmenge = Convert.ToDecimal(row["Sollmenge"].ToString());
			if (dSollmenge > 0)
			{
				return Convert.ToDecimal((dIstMenge * 100) / dSollmenge);
			}
			else
				return -1;
		}

		/// <summary>
		/// The checks run in order: at or below Mindestmenge gives 3, at or below Warnmenge gives
		/// 2, anything higher gives 1. With Sollmenge 100, Warnmenge 50 and Mindestmenge 20, an
		/// Istmenge of 20 gives 3, 35 gives 2 and 80 gives 1. A Sollmenge of zero or less gives -1.
		/// </summary>
		private int getBestandColor(DataRow row)
		{
			decimal dIstMenge = Convert.ToDecimal(row["Istmenge"].ToString());
			decimal dSollmenge = Convert.ToDecimal(row["Sollmenge"].ToString());
			decimal dWarnmenge = Convert.ToDecimal(row["Warnmenge"].ToString());
			decimal dMindestmenge = Convert.ToDecimal(row["Mindestmenge"].ToString());

			if (dSollmenge > 0)
			{
				if (dIstMenge <= dMindestmenge)
				{
					return 3;
				}
				else if (dIstMenge <= dWarnmenge)
				{
					return 2;
				}
				else if (dIstMenge < dSollmenge)
				{
					return 1;
				}
				else
					return 1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Paint the text into the cell
		/// </summary>
		/// <param name="graphics">the graphics context to draw to</param>
		/// <param name="bounds">the bounds to draw to</param>
		/// <param name="style">the style to use to draw (font, color, etc)</param>
		/// <param name="text">the text to draw</param>
		/// <exclude/>
		protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
		{
			if (CellData.Value != DBNull.Value && CellData.Value != null)
			{
				DataRow row = (DataRow)(Row.Item);
				if (row != null)
				{
					int iMenge = getBestandColor(row);
					decimal dBestand = getBestandProzentual(row);
					int iPercentage = 0;
					// No bar is drawn for a -1 level or for a percentage of zero or less.
					if (iMenge > 0 && dBestand > 0)
					{
						// Scales the percentage to the cell width and subtracts one pixel, then
						// caps the result at 100 pixels. For example, 75% in a 120-pixel cell
						// gives 90 - 1 = 89, while 75% in a 200-pixel cell gives 149, which the
						// cap lowers to 100.
						iPercentage = Convert.ToInt32((dBestand * bounds.Width) / 100) - 1;
						if (iPercentage > 100)
							iPercentage = 100;
						if (iMenge == 3)
							graphics.FillRectangle(Brushes.Red, bounds.X + 1, bounds.Y + 1, iPercentage, bounds.Height - 1);
						else if (iMenge == 2)
							graphics.FillRectangle(Brushes.Orange, bounds.X + 1, bounds.Y + 1, iPercentage, bounds.Height - 1);
						else
							graphics.FillRectangle(Brushes.Green, bounds.X + 1, bounds.Y + 1, iPercentage, bounds.Height - 1);
					}
				}
			}
			// The text is drawn after the bar so it stays on top. It comes from the Text property
			// rather than from the text parameter.
			style.DrawString(graphics, Text, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height));
		}




	}
}
