/*
 * Shows every attribute defined for the type "WARENGRUPPE" in a three-column list and marks, in a
 * checkbox column, which of them belong to the product group bound through init_Attributes.
 * Checking or unchecking an attribute, by double-click or through addAttributeToWG and
 * removeAttributeFromWG, writes the change to the database, updates the group's Attribute list and
 * repeats the change down through every descendant in Childs. The bound Warengruppe and the list's
 * current selection are shared state: the recursive child helpers take the attribute ID from the
 * first selected item, not from a parameter. Most methods read the checkbox at sub item and column
 * index 2, the order AddColumns creates.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;

using ZenraVo.CTR;

using ZenraVo.BLL;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen.Attribute
{
    public partial class WarengruppenVerwaltungAttribute : UserControl
    {
        /// <summary>
        /// Columns must exist before setsize indexes Columns[0] to Columns[2], and placeAttributes
        /// gives each item three sub items to match them; formatting and language changes run last,
        /// over the finished control.
        /// </summary>
        public WarengruppenVerwaltungAttribute()
        {
            InitializeComponent();
            AddColumns();
            placeAttributes();
            setsize();
          

            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Rebuilds the list with every attribute unchecked. Each item carries its DataRow in Tag
        /// and the row's ID as Name, so init_Attributes can look it up with Items.Find and the
        /// handlers can read the ID back.
        /// </summary>
        void placeAttributes()
        {
            HudLV_Attribute.Items.Clear();
            DataTable TBL = GlobalData.DB.getAttribute_onType("WARENGRUPPE");
            foreach (DataRow DR in TBL.Rows)
            {
                ElnoNoListViewItem item = new ElnoNoListViewItem(DR["Name"].ToString());
                item.SubItems.Add(DR["Beschreibung"].ToString());
                ElnoNoBoolListViewSubItem SB = new ElnoNoBoolListViewSubItem(false);
                SB.Name = DR["ID"].ToString();
                item.SubItems.Add(SB);
                item.Tag = DR;
                item.Name = DR["ID"].ToString();
                HudLV_Attribute.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces every checkbox with a new false one first, so marks from a previously bound
        /// group do not carry over, then sets true for each attribute the database lists for this
        /// group. Each listed ID must match an item name, because Find(...)[0] takes the first
        /// match without checking for an empty result.
        /// </summary>
        public void init_Attributes(ZenraVo.BLL.Warengruppe pWarengruppe)
        {
            Warengruppe = pWarengruppe;
            DataTable TBL = GlobalData.DB.getAttribute_onWarengruppenID(Warengruppe.ID);
            
            foreach (ElnoNoListViewItem item in HudLV_Attribute.Items)
            {
                item.SubItems[2] = new ElnoNoBoolListViewSubItem(false);
            }
            foreach (DataRow DR in TBL.Rows)
            {
                ElnoNoListViewItem ListViewItem = (ElnoNoListViewItem)HudLV_Attribute.Items.Find(DR["ID"].ToString(), false)[0];
                ElnoNoBoolListViewSubItem SubItem = (ElnoNoBoolListViewSubItem)ListViewItem.SubItems[2];
                SubItem.BoolValue = true;
            }
        }

        /// <summary>
        /// Reloading drops all checks but leaves the Warengruppe property bound.
        /// </summary>
        public void ClearAttributes()
        {
            placeAttributes();
        }

        /// <summary>
        /// Splits the list width 1:2:1 with integer division; for a width of 403, width / 4 is 100,
        /// so the columns get 100, 200 and 100 and the last 3 pixels stay unassigned.
        /// </summary>
        public void setsize()
        {
            int width = HudLV_Attribute.Width;

            HudLV_Attribute.Columns[0].Width = width / 4;
            HudLV_Attribute.Columns[1].Width = width / 4 * 2;
            HudLV_Attribute.Columns[2].Width = width / 4;
        }

        /// <summary>
        /// The count check lets this handler run even when it fires before the constructor has
        /// called AddColumns, since setsize indexes the first three columns.
        /// </summary>
        private void WarengruppenVerwaltungAttribute_SizeChanged(object sender, EventArgs e)
        {
            if (HudLV_Attribute.Columns.Count < 1)
            {
                AddColumns();

            }
            setsize();
        }

        /// <summary>
        /// The third column is the editable checkbox column; its position matches SubItems[2] in
        /// placeAttributes and the fixed index 2 used by the other methods.
        /// </summary>
        private void AddColumns()
        {
            HudLV_Attribute.Columns.Add(new ElnoNoColumnHeader("Name"));
            HudLV_Attribute.Columns.Add(new ElnoNoColumnHeader("Beschreibung"));
            boolcol = new ZenraVo.CTR.ElnoNoBoolColumnHeader("Zugewiesen");
            boolcol.Editable = true;
            boolcol.TrueImage = Properties.Resources.Haken;
            boolcol.FalseImage = Properties.Resources.Kasten;
            HudLV_Attribute.Columns.Add(boolcol);
        }

        /// <summary>
        /// Finds the clicked column by adding column widths to the item's left edge until the sum
        /// passes the mouse X; with widths 100, 200 and 100 and X at 250 from the edge, the sum
        /// goes 100, then 300, so column 1 is chosen. A click right of all columns leaves i at iMax
        /// and ends the handler.
        /// </summary>
        private void HudLV_Attribute_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int tempIndex = 0;
            ListViewItem.ListViewSubItem item = null;

            if (HudLV_Attribute.SelectedItems.Count > 0)
            {
                ElnoNoListViewItem lvItem = HudLV_Attribute.GetItemAt(e.X, e.Y) as ElnoNoListViewItem;
                if (lvItem == null) return;
                int left = lvItem.Bounds.Left;
                int i;
                int iMax = HudLV_Attribute.Columns.Count;
                for (i = 0; i < iMax; i++)
                {
                    left += HudLV_Attribute.Columns[i].Width;
                    if (left > e.X)
                    {
                        left -= HudLV_Attribute.Columns[i].Width;
                        item = lvItem.SubItems[i];
                        tempIndex = i;
                        break;
                    }
                }
                if (i >= iMax) return;
                ElnoNoColumnHeader col = (ElnoNoColumnHeader)HudLV_Attribute.Columns[i];

                DataRow DR = (DataRow)HudLV_Attribute.SelectedItems[0].Tag;
                if (DR != null)
                {
                    string ID = DR["ID"].ToString();
                    if (col.GetType() == typeof(ZenraVo.CTR.ElnoNoBoolColumnHeader))
                    {
                        ZenraVo.CTR.ElnoNoBoolListViewSubItem HuDSubItem = (ElnoNoBoolListViewSubItem)item;
                        if (HuDSubItem != null)
                        {
                            // The current value decides the action: true adds the attribute to the
                            // group and its descendants, false removes it. With no bound group the
                            // value is flipped back, so the checkbox does not show a change that
                            // was never stored.
                            bool selected = HuDSubItem.BoolValue;
                            if (selected)
                            {
                                if (Warengruppe != null)
                                {
                                    GlobalData.DB.addAttribute_ToWarengruppe(Warengruppe.ID, Convert.ToInt32(ID));
                                    // The group's Attribute list holds the code returned by
                                    // getCodeFromAttribute for the ID, not the ID itself.
                                    Warengruppe.Attribute.Add(GlobalData.DB.getCodeFromAttribute(Convert.ToInt32(ID)));
                                    if (Warengruppe.Childs.Count > 0)
                                    {
                                        foreach (ZenraVo.BLL.Warengruppe tempDatarow in Warengruppe.Childs.Values)
                                            addAttributesToChildren(tempDatarow);
                                    }
                                }
                                else
                                    HuDSubItem.BoolValue = false;
                            }
                            else
                            {
                                if (Warengruppe != null)
                                {
                                    GlobalData.DB.removeAttribute_FromWarengruppe(Warengruppe.ID, Convert.ToInt32(ID));
                                    Warengruppe.Attribute.Remove(GlobalData.DB.getCodeFromAttribute(Convert.ToInt32(ID)));

                                    if (Warengruppe.Childs.Count > 0)
                                    {
                                        foreach (ZenraVo.BLL.Warengruppe tempDatarow in Warengruppe.Childs.Values)
                                            removeAttributesFromChildren(tempDatarow);
                                    }
                                }
                                else
                                    HuDSubItem.BoolValue = true;
                            }
                            // Listeners receive the value as it was read before any flip back,
                            // even when no group is bound.
                            if (OnSelectionChanged != null) OnSelectionChanged(this, selected);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the selected attribute is unchecked, so it is not added twice; afterwards
        /// init_Attributes reloads the checkboxes from the database to show the stored state.
        /// </summary>
        public void addAttributeToWG()
        {
            if (HudLV_Attribute.SelectedItems.Count > 0)
            {
                if (Warengruppe != null)
                {
                    string ID = ((DataRow)HudLV_Attribute.SelectedItems[0].Tag)["ID"].ToString();
                    if (((ElnoNoBoolListViewSubItem)HudLV_Attribute.SelectedItems[0].SubItems[2]).BoolValue == false)
                    {
                        GlobalData.DB.addAttribute_ToWarengruppe(Warengruppe.ID, Convert.ToInt32(ID));
                        Warengruppe.Attribute.Add(GlobalData.DB.getCodeFromAttribute(Convert.ToInt32(ID)));
                        if (Warengruppe.Childs.Count > 0)
                        {
                            foreach (Warengruppe tempDatarow in Warengruppe.Childs.Values)
                                addAttributesToChildren(tempDatarow);
                        }
                        init_Attributes(Warengruppe);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors addAttributeToWG: runs only for a checked selected attribute and reloads the
        /// checkboxes after removing it from the group and its descendants.
        /// </summary>
        public void removeAttributeFromWG()
        {
            if (HudLV_Attribute.SelectedItems.Count > 0)
            {
                if (Warengruppe != null)
                {
                    string ID = ((DataRow)HudLV_Attribute.SelectedItems[0].Tag)["ID"].ToString();
                    if (((ElnoNoBoolListViewSubItem)HudLV_Attribute.SelectedItems[0].SubItems[2]).BoolValue)
                    {
                        GlobalData.DB.removeAttribute_FromWarengruppe(Warengruppe.ID, Convert.ToInt32(ID));
                        Warengruppe.Attribute.Remove(GlobalData.DB.getCodeFromAttribute(Convert.ToInt32(ID)));

                        if (Warengruppe.Childs.Count > 0)
                        {
                            foreach (Warengruppe tempDatarow in Warengruppe.Childs.Values)
                                removeAttributesFromChildren(tempDatarow);
                        }

                        init_Attributes(Warengruppe);
                    }
                }
            }
        }

        /// <summary>
        /// Only unchecks the displayed boxes of items that have a Tag; neither the database nor the
        /// bound group's Attribute list is changed.
        /// </summary>
        public void RemoveAllAttributenFromWG()
        {
            if(HudLV_Attribute.Items.Count >0)
            {
                foreach (ListViewItem HuDItem in HudLV_Attribute.Items)
                {
                    if (HuDItem.Tag != null)
                    {
                        HuDItem.SubItems[2] = new ElnoNoBoolListViewSubItem(false);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the whole subtree depth first. The hasAttribut check skips groups that already own
        /// the attribute, so no second database row or code is added for them, but their children
        /// are still visited. The attribute ID comes from the current selection, so a selected item
        /// must exist when this runs.
        /// </summary>
        void addAttributesToChildren(Warengruppe pWG)
        {
            string ID = ((DataRow)HudLV_Attribute.SelectedItems[0].Tag)["ID"].ToString();
            if (!GlobalData.DB.hasAttribut_Warengruppe(pWG.ID, Convert.ToInt32(ID)))
            {
                GlobalData.DB.addAttribute_ToWarengruppe(pWG.ID, Convert.ToInt32(ID));
                pWG.Attribute.Add(GlobalData.DB.getCodeFromAttribute(Convert.ToInt32(ID)));
            }
            if (pWG.Childs.Count > 0)
            {
                foreach (ZenraVo.BLL.Warengruppe tempDatarow in pWG.Childs.Values)
                    addAttributesToChildren(tempDatarow);
            }
        }

        void removeAttributesFromChildren(Warengruppe pWG)
        {
            // Takes the attribute ID from the current selection, as addAttributesToChildren does.
            string ID = ((DataRow)HudLV_Attribute.SelectedItems[0].Tag)["ID"].ToString();
            if (GlobalData.DB.hasAttribut_Warengruppe(pWG.ID, Convert.ToInt32(ID)))
                GlobalData.DB.removeAttribute_FromWarengruppe(pWG.ID, Convert.ToInt32(ID));
            // The code is removed from the in-memory list whether or not the database still had
            // the assignment.
            pWG.Attribute.Remove(GlobalData.DB.getCodeFromAttribute(Convert.ToInt32(ID)));

            if (pWG.Childs.Count > 0)
            {
                foreach (ZenraVo.BLL.Warengruppe tempDatarow in pWG.Childs.Values)
                    removeAttributesFromChildren(tempDatarow);
            }
        }

        /// <summary>
        /// Reports the checkbox state of the newly selected item; a missing Tag or a column 2 that
        /// is not the checkbox column reports false, and clearing the selection raises nothing.
        /// </summary>
        private void HudLV_Attribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (HudLV_Attribute.SelectedItems.Count > 0)
            {
                DataRow DR = (DataRow)HudLV_Attribute.SelectedItems[0].Tag;
                bool selected = false;
                if (DR != null)
                {
                    string ID = DR["ID"].ToString();
                    ElnoNoColumnHeader col = (ElnoNoColumnHeader)HudLV_Attribute.Columns[2];
                    
                    if (col.GetType() == typeof(ZenraVo.CTR.ElnoNoBoolColumnHeader))
                    {
                        ZenraVo.CTR.ElnoNoBoolListViewSubItem HuDSubItem = (ElnoNoBoolListViewSubItem)HudLV_Attribute.SelectedItems[0].SubItems[2];
                        if (HuDSubItem != null)
                        {
                            selected = HuDSubItem.BoolValue;
                        }
                    }
                }
                if (OnSelectionChanged != null) OnSelectionChanged(this, selected);
            }
        }
    }
}
