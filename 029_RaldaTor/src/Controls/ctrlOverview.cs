using System;
using System.Data;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;

namespace RaldaTor.Controls
{
    /// <summary>
    /// Stock overview of the clothing store (tab "Inventarübersicht"): one page of the items whose
    /// goods group carries one of the used attributes, from KleiderkammerDB.getInventar, with each
    /// item's locations and holders below it, in the columns of VirtualTreeBuilder. The frame
    /// reloads it through KKStandortChanged when the store location changes. The tree's cell widgets
    /// show master data objects, so the ID columns are handed over as the host's objects (a holder
    /// row, StandortTyp "P", as the person), as the neighbouring overviews do.
    /// </summary>
    public class ctrlOverview : UserControl
    {
        private ZenraVo.CTR.MiroVex virtualTree1 = new ZenraVo.CTR.MiroVex();
        private ToolStrip toolStrip1 = new ToolStrip();
        private ToolStripButton tsbtnPagingLeft = new ToolStripButton("<");
        private ToolStripLabel tslblPaging = new ToolStripLabel();
        private ToolStripButton tsbtnPagingRight = new ToolStripButton(">");
        private int currentPageIndex = 1;

        public ctrlOverview()
        {
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbtnPagingLeft, tslblPaging, tsbtnPagingRight });
            tsbtnPagingLeft.Click += delegate { if (currentPageIndex > 1) getInventar(currentPageIndex - 1); };
            tsbtnPagingRight.Click += delegate { getInventar(currentPageIndex + 1); };
            virtualTree1.GetCellData += new GetCellDataHandler(virtualTree1_GetCellData);
            virtualTree1.Dock = DockStyle.Fill;
            this.Controls.Add(virtualTree1);
            this.Controls.Add(toolStrip1);
            this.Load += delegate
            {
                VirtualTreeBuilder.setColumns(ref virtualTree1, null, false);
                getInventar(1);
            };
        }

        /// <summary>Reloads the first page.</summary>
        public void KKStandortChanged()
        {
            getInventar(1);
        }

        private void virtualTree1_GetCellData(object sender, GetCellDataEventArgs e)
        {
            RowBinding rb = virtualTree1.GetRowBinding(e.Row);
            if (rb == null) return;
            rb.GetCellData(e.Row, e.Column, e.CellData);
            object wert = e.CellData.Value;
            if (wert == null || wert == DBNull.Value || wert.ToString().Length == 0) return;
            switch (e.Column.DataField)
            {
                case "WarengruppenID": e.CellData.Value = Global.Warengruppen[Convert.ToInt32(wert)]; break;
                case "AbteilungsID": e.CellData.Value = Global.Abteilungen[Convert.ToInt32(wert)]; break;
                case "KostenstellenID": e.CellData.Value = Global.Kostenstellen[Convert.ToInt32(wert)]; break;
                case "StandortID":
                    if (((DataRow)e.Row.Item)["StandortTyp"].ToString() == "P") e.CellData.Value = Global.DBPersonal.GetPersonal(Convert.ToInt32(wert));
                    else e.CellData.Value = Global.Standorte[Convert.ToInt32(wert)];
                    break;
            }
        }

        private void getInventar(int pPageIndex)
        {
            DataSet ds = Global.KleiderkammerDB.getInventar(null, Global.Warengruppen.ByAttributes(Global.usedAttributes),
                Global.Standorte.Get(Global.StandortIDKleiderkammer), Global.Kleiderkammerstandorte, null, null, null,
                Global.PagingSize, pPageIndex, "INVENTARNUMMER ASC", false, Global.UserRights);
            currentPageIndex = pPageIndex;
            tslblPaging.Text = pPageIndex.ToString();
            tsbtnPagingLeft.Enabled = pPageIndex > 1;
            tsbtnPagingRight.Enabled = ds.Tables["TBL_INVENTAR"].Rows.Count == Global.PagingSize;
            virtualTree1.DataSource = ds.Tables["TBL_INVENTAR"];
        }
    }
}
