using System;
using System.Data;
using System.Windows.Forms;

namespace RaldaTor.Controls
{
    /// <summary>
    /// Stock overview of the clothing store (tab "Inventarübersicht"): one page of the items whose
    /// goods group carries one of the used attributes, from KleiderkammerDB.getInventar, with each
    /// item's locations and holders below it, in the columns of VirtualTreeBuilder. The frame
    /// reloads it through KKStandortChanged when the store location changes.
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
