using System;
using System.Data;
using System.Windows.Forms;

using ZenraVo.DAL;
using ZenraVo.BLL;

namespace RaltaNo
{
    /// <summary>
    /// The rights of the user groups on the pages of ctrlUserRightsManagement: the groups listed, the
    /// chosen group's rights ticked; a click on a right grants it to the group or takes it away and
    /// raises RightsChanged with the page's name.
    /// </summary>
    public class ctrlRightsManagement : ctrlUserRightsManagement
    {
        private ListView lvGruppen = new ListView();

        /// <summary>
        /// The program's rights, through which a right is granted.
        /// </summary>
        public Rights UserRights { get; set; }

        public ctrlRightsManagement()
        {
            lvGruppen.View = View.Details;
            lvGruppen.Dock = DockStyle.Left;
            lvGruppen.Width = 200;
            lvGruppen.MultiSelect = false;
            lvGruppen.HideSelection = false;
            lvGruppen.FullRowSelect = true;
            lvGruppen.Columns.Add("Gruppen", 196);
            lvGruppen.SelectedIndexChanged += delegate { RefreshBerechtigungen(); };
            // Added after the rights panel, so it is docked first and the panel fills the rest.
            this.Controls.Add(lvGruppen);
        }

        /// <summary>
        /// Builds the pages, lists the groups and fills the page shown, with no group's rights.
        /// </summary>
        public override void fillControl()
        {
            base.fillControl();
            getGroupsAndFillListView();
            RefreshBerechtigungen();
        }

        /// <summary>
        /// Lists the groups; none is chosen.
        /// </summary>
        public override void getGroupsAndFillListView()
        {
            lvGruppen.Items.Clear();
            foreach (DataRow row in oHuDDAL.getDataTable("SELECT ID, Name FROM TBL_GRUPPEN ORDER BY Name", new DataAccessParameterCollection()).Rows)
                lvGruppen.Items.Add(row["ID"].ToString(), row["Name"].ToString(), -1);
        }

        /// <summary>
        /// Loads the permissions of the chosen group (none while no group is chosen).
        /// </summary>
        public override void fillDataTablesRights()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@GRUPPENID", gruppe(), SqlDbType.Int);
            dtBerechtigungen = oHuDDAL.getDataTable("SELECT TBL_BERECHTIGUNGEN.* FROM TBL_BERECHTIGUNGEN INNER JOIN TBL_GRUPPEN_BERECHTIGUNGEN ON TBL_BERECHTIGUNGEN.ID = TBL_GRUPPEN_BERECHTIGUNGEN.BerechtigungsID WHERE TBL_GRUPPEN_BERECHTIGUNGEN.GruppenID = @GRUPPENID", param);
        }

        /// <summary>
        /// A tick on a tree's node: the tree holds the rights type ID in its Name and the right's ID in
        /// its Tag, the node the object's ID in its Name.
        /// </summary>
        protected override void tree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            if (e.Action != TreeViewAction.Unknown)
                e.Cancel = !setRight(tv.Name, tv.Tag.ToString(), e.Node.Name, !e.Node.Checked);
        }

        /// <summary>
        /// A click on a right's cell: the grid holds the rights type ID in its Tag, the column the
        /// right's ID, the row the object's ID.
        /// </summary>
        protected override void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                return;
            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            if (setRight(dgv.Tag.ToString(), dgv.Columns[e.ColumnIndex].Tag.ToString(), dgv["ID", e.RowIndex].Value.ToString(), !(bool)cell.Value))
                cell.Value = !(bool)cell.Value;
        }

        /// <summary>
        /// Grants the right on the object to the chosen group (reusing the permission if it exists) or
        /// takes the group's link to it away, then raises RightsChanged; false while no group is chosen.
        /// </summary>
        private bool setRight(string strRechteTypID, string strRechteID, string strObjektID, bool bErteilen)
        {
            if (gruppe() == 0)
                return false;
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@RECHTETYPID", Convert.ToInt32(strRechteTypID), SqlDbType.Int);
            param.Add("@RECHTEID", Convert.ToInt32(strRechteID), SqlDbType.Int);
            param.Add("@OBJEKTID", strObjektID, SqlDbType.VarChar);
            param.Add("@GRUPPENID", gruppe(), SqlDbType.Int);
            if (bErteilen)
            {
                DataRow keys = oHuDDAL.getDataTable("SELECT TBL_RECHTETYPEN.CodeKey AS RechteTyp, TBL_RECHTE.CodeKey AS Recht FROM TBL_RECHTETYPEN, TBL_RECHTE WHERE TBL_RECHTETYPEN.ID = @RECHTETYPID AND TBL_RECHTE.ID = @RECHTEID", param).Rows[0];
                UserRights.setObjectRight(keys["RechteTyp"].ToString(), keys["Recht"].ToString(), strObjektID, gruppe());
            }
            else
                oHuDDAL.sendStatement("DELETE FROM TBL_GRUPPEN_BERECHTIGUNGEN WHERE GruppenID = @GRUPPENID AND BerechtigungsID IN (SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID = @RECHTETYPID AND RechteID = @RECHTEID AND ObjektID = @OBJEKTID)", param);
            OnRightsChanged(this.tbCtrlRechte.SelectedTab.Text);
            return true;
        }

        /// <summary>
        /// The ID of the chosen group, 0 when none is chosen.
        /// </summary>
        private int gruppe()
        {
            return lvGruppen.SelectedItems.Count > 0 ? Convert.ToInt32(lvGruppen.SelectedItems[0].Name) : 0;
        }
    }
}
