/*
 * A user control wrapping a checkbox WGTree. checkNodes loads GlobalData.Warengruppen into the
 * tree and ticks each node whose Warengruppe ID appears in the link rows for the given
 * Buchungsart, then expands the tree. The owning control wires up the check handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ZenraVo.CTR;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Verwaltung2.Buchungsarten
{
	/// <summary>
	/// Description of Buchungsarten_Warengruppen.
	/// </summary>
	public partial class Buchungsarten_Warengruppen : UserControl
	{
		/// <summary>
		/// Kept in a field so the recursive checkChildNodes reads the same link rows.
		/// </summary>
		private DataTable selectedWgs;
		
		public Buchungsarten_Warengruppen() {
			InitializeComponent();
			
			wgTree1.IgnoreRights = true;
			wgTree1.CheckBoxes = true;
			
			GlobalData.Feldformat.Format(this);
			
			ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
		}
		
		/// <summary>
		/// Each node is unticked before matching, so ticks left from the previously shown row do
		/// not carry over. Buchungsart must not be null.
		/// </summary>
		public void checkNodes(DataRow Buchungsart) {
			wgTree1.Warengruppen = GlobalData.Warengruppen;
			
			int BuchungsartID = Convert.ToInt32(Buchungsart["ID"].ToString());
			
			selectedWgs = GlobalData.DB.getBuchungsarten_WarenGruppenByBuchungsart(BuchungsartID);
			
			foreach (TreeNode node in wgTree1.Nodes) {
				node.Checked = false;
				
				Warengruppe wg = (Warengruppe)node.Tag;
				
				foreach (DataRow row in selectedWgs.Rows) {
					if (Convert.ToInt32(row["WarengruppeID"]) == wg.ID) {
						node.Checked = true;
						break;
					}
				}
				
				if (node.Nodes.Count > 0) {
					checkChildNodes(node);
				}
			}
			
			wgTree1.ExpandAll();
		}
		
		
		/// <summary>
		/// Applies the same clear-then-match step to each child node and then descends into that
		/// child.
		/// </summary>
		private void checkChildNodes(TreeNode Node) {
			foreach (TreeNode node in Node.Nodes) {
				node.Checked = false;
				
				Warengruppe wg = (Warengruppe)node.Tag;
				
				foreach (DataRow row in selectedWgs.Rows) {
					if (Convert.ToInt32(row["WarengruppeID"]) == wg.ID) {
						node.Checked = true;
						break;
					}
				}
				
				if (Node.Nodes.Count > 0) {
					checkChildNodes(node);
				}
			}
		}
	}
}
