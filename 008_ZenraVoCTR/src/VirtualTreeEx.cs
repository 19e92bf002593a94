/*
 * Extends the virtual tree with a helper that adds columns using shared defaults for minimum width
 * and auto-size policy. Both defaults are read as each column is created, so changing them later
 * leaves existing columns unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
	/// <summary>
	/// Data excpepting VirtualTree ctr.
	/// </summary>
	public class VirtualTreeEx : Infralution.Controls.VirtualTree.VirtualTree
	{
		private int nColumnMinWidth = 120;
		private Infralution.Controls.VirtualTree.ColumnAutoSizePolicy eColumnAutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Manual;

		public int ColumnMinWidth
		{
			get { return nColumnMinWidth;  }
			set { nColumnMinWidth = value; }
		}

		public Infralution.Controls.VirtualTree.ColumnAutoSizePolicy ColumnAutoSizePolicy
		{
			get { return eColumnAutoSizePolicy;  }
			set { eColumnAutoSizePolicy = value; }
		}
		/// <summary>
		/// Uses the current ColumnMinWidth, which is 120 unless changed.
		/// </summary>
		protected Infralution.Controls.VirtualTree.DataRowCellBinding CreateColumn(string sCaption, string sDataField)
		{
			return CreateColumn(nColumnMinWidth, sCaption, sDataField);
		}
		/// <summary>
		/// Adds a column named after its data field to this tree, starting at its minimum width,
		/// and returns a new cell binding for it. The binding is not added to any row binding here,
		/// so the caller decides which rows fill the column.
		/// </summary>
		public Infralution.Controls.VirtualTree.DataRowCellBinding CreateColumn(int nMinWidth, string sCaption, string sDataField)
		{
			// local vars
			Infralution.Controls.VirtualTree.Column cl = new Infralution.Controls.VirtualTree.Column();

			cl.AutoSizePolicy    = eColumnAutoSizePolicy;
			cl.Caption           = sCaption;
			cl.DataField         = sDataField;
			cl.Name				 = sDataField;
			cl.Resizable         = true;
			cl.Movable           = true;
			cl.Sortable			 = true;
			cl.Resizable		 = true;
			cl.MinWidth          = nMinWidth;
			cl.Width			 = nMinWidth;
			cl.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

			Infralution.Controls.VirtualTree.DataRowCellBinding cellBinding = new Infralution.Controls.VirtualTree.DataRowCellBinding();
			cellBinding.Column = cl;
			cellBinding.Field = cl.DataField;
			cellBinding.LookupField = null;	//TABELLE / Name of a table and columnname for lookup: LookupField => TableName.ColumnName spliited sraight;

			this.Columns.Add(cl);

			return cellBinding;
		}
	}
}
