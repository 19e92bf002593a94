/*
 * Lists every attribute of type STANDORT in a MiroVex grid bound to a DataView over that table,
 * with an added bool column zugewiesen shown as a checkbox per row. init_Attributes takes a
 * location and marks the rows its database assignments contain. It also enables the checkboxes,
 * which placeAttributes disabled. Checkbox clicks and the methods addAttributeToST and
 * removeAttributeFromST write the link to the database and the attribute code to the location's
 * Attribute list. They then repeat the change for every descendant through Childs, recursively.
 * Selection changes and checkbox clicks raise OnSelectionChanged with the selected row count and
 * an assigned flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using Infralution.Controls.VirtualTree;
using cL=ZenraVo.CTR;
using cT=ZenraVo.CTR;


namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    public partial class StandorteVerwaltungAttribute : System.Windows.Forms.UserControl
    {
        #region attributes

        /// <summary>
        /// wird ausgeloest, wenn man in der Tabelle ändert
        /// </summary>
        /// <param name="selectedItems"></param>
        /// <param name="value"></param>
        public delegate void SelectionChanged(int selectedItems, bool value);
        /// <summary>
        /// The flag is the selected row's zugewiesen value on a selection change, and the new
        /// checked state after a checkbox click.
        /// </summary>
        public event SelectionChanged OnSelectionChanged;
        /// <summary>
        /// Standort
        /// </summary>
        private Standort Standort = null;
        private cT.ElnoNoBoolColumnHeader boolcol;
        /// <summary>
        /// Wraps the attribute table built in placeAttributes; init_Attributes updates the
        /// zugewiesen column through view.Table, and the grid shows those values.
        /// </summary>
        private DataView view;
        /// <summary>
        /// Filled by editCB_InitializeControl as the grid creates checkboxes, so AlterControlsSate
        /// reaches only the checkboxes created so far.
        /// </summary>
        private List<CheckBox> CheckBoxes = new List<CheckBox>(); 
        #endregion

        #region events

        /// <summary>
        /// Konstruktor
        /// </summary>
        public StandorteVerwaltungAttribute()
        {
            InitializeComponent();
            // The view must exist before placeAttributes assigns its Table, and setColumns runs
            // first so the grid already has its column and row bindings when the data source is
            // set.
            view = new DataView();
            setColumns();
            placeAttributes();
            GlobalData.Feldformat.Format(this);

            cL.Sprache.clsSprache.changeLanguage(this);
        }

        private void setColumns()
        {          
            this.miroVex1.RowBindings.Clear();
            DataViewRowBinding viewBinding = new DataViewRowBinding();
            DataRowRowBinding rowBinding = new DataRowRowBinding();
            rowBinding.CellBindings.Clear();

            this.miroVex1.Columns.Clear();
            // Both bindings name TBL_Attribute, which matches the TableName placeAttributes gives
            // the table; the view binding covers the DataView, and the row binding maps each
            // DataRow's fields to cells.
            viewBinding.Name = "viewBindingTBL_Attribute";
            viewBinding.Table = "TBL_Attribute";
            rowBinding.Name = "rowBindingTBL_Attribute";
            rowBinding.Table = "TBL_Attribute";


            Column Name = new Column();
            Name.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;           
            
            Name.Caption = GlobalData.ResourceManager.GetString("Autogen483", GlobalData.CultureInfo);
            Name.DataField = "Name";
            Name.Name = "Name";
            Name.CellStyle.AlphaBlend = 55;
            Name.Width = 120;
            Name.Movable = false;
            Name.Resizable = true;

            Name.HeaderStyle.HorzAlignment = StringAlignment.Near;
            DataRowCellBinding NameBinding = new DataRowCellBinding();
            NameBinding.Column = Name;
            NameBinding.Field = Name.DataField;
            NameBinding.LookupField = null;
            rowBinding.CellBindings.Add(NameBinding);

            Column Bezeichnung = new Column();
            Bezeichnung.AutoSizePolicy = ColumnAutoSizePolicy.Manual;            
            
            Bezeichnung.Caption = GlobalData.ResourceManager.GetString("Autogen484", GlobalData.CultureInfo);
            Bezeichnung.DataField = "Beschreibung";
            Bezeichnung.Name = "Beschreibung";
            Bezeichnung.CellStyle.AlphaBlend = 55;
            Bezeichnung.Width = 120;
            Bezeichnung.Movable = true;
            Bezeichnung.Resizable = true;

            Bezeichnung.HeaderStyle.HorzAlignment = StringAlignment.Near;
            DataRowCellBinding BezeichnungBinding = new DataRowCellBinding();
            BezeichnungBinding.Column = Bezeichnung;
            BezeichnungBinding.Field = Bezeichnung.DataField;
            BezeichnungBinding.LookupField = null;
            rowBinding.CellBindings.Add(BezeichnungBinding);

            Column zugewiesen = new Column();
            zugewiesen.AutoSizePolicy = ColumnAutoSizePolicy.Manual;            
            
            zugewiesen.Caption = GlobalData.ResourceManager.GetString("Autogen485", GlobalData.CultureInfo);
            zugewiesen.DataField = "zugewiesen";
            zugewiesen.Name = "zugewiesen";
            zugewiesen.Resizable = true;
            zugewiesen.CellStyle.AlphaBlend = 55;
            zugewiesen.Movable = false;
            zugewiesen.Sortable = true;

            zugewiesen.HeaderStyle.HorzAlignment = StringAlignment.Near;
            DataRowCellBinding zugewiesenBinding = new DataRowCellBinding();
            zugewiesenBinding.Column = zugewiesen;
            zugewiesenBinding.Field = zugewiesen.DataField;
            zugewiesenBinding.LookupField = null;

            // A single CheckBox serves as the editor for the zugewiesen column; DisplayMode Always
            // keeps it drawn in every row, and naming its Click event makes the grid take the
            // value on each click.
            CheckBox editCB = new CheckBox();           
            CellEditor BoolEditor = new CellEditor(editCB);
            BoolEditor.InitializeControl += new CellEditorInitializeHandler(editCB_InitializeControl);
            BoolEditor.UpdateValueEventName = "Click";
            BoolEditor.UpdateValueEvent = editCB.GetType().GetEvent("Click");
            BoolEditor.DisplayMode = CellEditorDisplayMode.Always;
            BoolEditor.CellAlignment = ContentAlignment.MiddleCenter;
            zugewiesenBinding.Editor = BoolEditor;
            rowBinding.CellBindings.Add(zugewiesenBinding);

            this.miroVex1.Columns.Add(Name);
            this.miroVex1.Columns.Add(Bezeichnung);
            this.miroVex1.Columns.Add(zugewiesen);


            this.miroVex1.RowBindings.Add(viewBinding);
            this.miroVex1.RowBindings.Add(rowBinding);


            // Three columns were just added, so Name becomes both the main column and the sort
            // column.
            this.miroVex1.MainColumn = (this.miroVex1.Columns.Count > 0 ? Name : null);
            this.miroVex1.SortColumn = (this.miroVex1.Columns.Count > 0 ? Name : null);
            

        }

        private void editCB_InitializeControl(object sender, CellEditorEventArgs e)
        {
            // Each row's checkbox keeps its Row in Tag so that cb_Clicked can find the DataRow it
            // belongs to.
            CheckBox editCB = (CheckBox)e.Control;
            editCB.Tag = e.CellWidget.Row;
            editCB.Click += new System.EventHandler(cb_Clicked);
            CheckBoxes.Add(editCB);
        }

        private void cb_Clicked(object sender, EventArgs e)
        {
            // Clicks made before init_Attributes has set a location change nothing beyond the
            // checkbox itself.
            if (Standort != null)
            {
                // The new state is written into the row and accepted at once, so the table keeps
                // no pending change for it.
                Row row = (Row)((CheckBox)sender).Tag;
                ((DataRow)row.Item)["zugewiesen"] = ((CheckBox)sender).Checked;
                ((DataRow)row.Item).AcceptChanges();

                bool value = ((CheckBox)sender).Checked;
                int id = Convert.ToInt32(((DataRow)row.Item)["ID"].ToString());

                // Wenn die änderung vom User validiert wird, wird der Wert in unterschiedliche Kinder geändert ( value )
                if (!value)
                {
                    if (Standort != null)
                    {
                        // Unchecking removes the database link and the attribute's code from the
                        // location's list, then does the same for every descendant.
                        GlobalData.DB.removeAttribute_FromStandort(Standort.ID, id);
                        Standort.Attribute.Remove(GlobalData.DB.getCodeFromAttribute(id));

                        if (Standort.Childs.Count > 0)
                        {
                            foreach (Standort Child in Standort.Childs.Values)
                                removeAttributesFromChildren(Child, id);
                        }
                    }
                }
                else
                {
                    if (Standort != null)
                    {
                        // Checking adds the database link and the code only where they are
                        // missing, so repeated clicks create no duplicates; descendants are
                        // handled the same way.
                        if (!GlobalData.DB.hasAttribut_Standort(Standort.ID, id))
                            GlobalData.DB.addAttribute_ToStandort(Standort.ID, id);
                        if (!Standort.Attribute.Contains(GlobalData.DB.getCodeFromAttribute(id)))
                            Standort.Attribute.Add(GlobalData.DB.getCodeFromAttribute(id));

                        if (Standort.Childs.Count > 0)
                        {
                            foreach (Standort Child in Standort.Childs.Values)
                                addAttributesToChildren(Child, id);
                        }
                    }
                }

                // The event is raised only while a grid item is selected.
                if (this.miroVex1.SelectedItem != null)
                {
                    if (OnSelectionChanged != null)
                        OnSelectionChanged(this.miroVex1.SelectedRows.Count, value);
                }
            }
        }

        /// <summary>
        /// gibt alle Attribute zum Standort aus
        /// </summary>
        private void placeAttributes()
        {            
            this.CheckBoxes.Clear();
            // All attributes of type STANDORT, each starting as not assigned; the added zugewiesen
            // column feeds the checkbox column.
            DataTable dt = GlobalData.DB.getAttribute_onType("STANDORT");
            dt.Columns.Add("zugewiesen", typeof(bool));
            dt.TableName = "TBL_Attribute";
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
            foreach (DataRow row in dt.Rows)
            {
                row["zugewiesen"] = false;
            }
            
            view.Table = dt;
            this.miroVex1.DataSource = view;

            // The checkboxes stay disabled until init_Attributes supplies a location.
            AlterControlsSate(false);
        }

        /// <summary>
        /// Markiert in der Liste die Attribute, die dem Standort zugewiesen sind
        /// </summary>
        /// <param name="pStandort">Standort</param>
        public void init_Attributes(Standort pStandort)
        {
            this.Standort = pStandort;

            // Daten zusammenstellen
            DataTable dt = GlobalData.DB.getAttribute_onStandortID(this.Standort.ID);
            // DataRowCollection.Contains needs this primary key; each listed attribute is looked
            // up by its ID. Example: if the location has IDs 2 and 5, only rows 2 and 5 end up
            // true.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };

            foreach (DataRow row in view.Table.Rows)
            {
                if (dt.Rows.Contains(Convert.ToInt32(row["ID"].ToString())))
                {

                    row["zugewiesen"] = true;
                }
                else
                {
                    row["zugewiesen"] = false;
                }
            }

            // Enables the checkboxes now that a location is set.
            AlterControlsSate(true);
        }

        /// <summary>
        /// Abdunkeln der werende nicht aktiv ist
        /// </summary>
        /// <param name="enable">aktiv</param>
        public void AlterControlsSate(bool enable)
        {
            foreach (CheckBox cb in CheckBoxes)
            {
                cb.Enabled = enable;
            }            
        }

        /// <summary>
        /// Hinzufuegen eines Attributes zum Standort
        /// Atrribut wird der DB hinzugefügt, Attribut wird in den BLL-Object-Standort hinzugefügt
        /// </summary>
        public void addAttributeToST()
        {     
            // Acts only when a row is selected and a location is set; an attribute already marked
            // as assigned is left alone.
            if (this.miroVex1.SelectedRow != null && Standort != null)
            {
                int ATA_ID = Convert.ToInt32(((DataRow)this.miroVex1.SelectedRow.Item)["ID"].ToString());
                if (!Convert.ToBoolean(((DataRow)this.miroVex1.SelectedRow.Item)["zugewiesen"]))
                {
                    // Relies on the zugewiesen flag instead of hasAttribut_Standort before writing
                    // the link for the location itself.
                    GlobalData.DB.addAttribute_ToStandort(this.Standort.ID, ATA_ID);
                    Standort.Attribute.Add(GlobalData.DB.getCodeFromAttribute(ATA_ID));

                    //attribut an kinder übergeben
                    if (Standort.Childs.Count > 0)
                    {
                        foreach (Standort Child in Standort.Childs.Values)
                            addAttributesToChildren(Child, ATA_ID);
                    }

                    // Rereads the assignments from the database so the checkbox column shows the
                    // new state.
                    this.init_Attributes(Standort);
                }
            }
        }

        /// <summary>
        /// Entfernen eines Attributes vom Standort
        /// zuerst aus Obejekt Standort
        /// dann in DB
        /// </summary>
        public void removeAttributeFromST()
        {
            // Acts only when a row is selected and a location is set, and only on an attribute
            // marked as assigned.
            if (this.miroVex1.SelectedRow != null && Standort != null)
            {
                int ATA_ID = Convert.ToInt32(((DataRow)this.miroVex1.SelectedRow.Item)["ID"].ToString());
                if (Convert.ToBoolean(((DataRow)this.miroVex1.SelectedRow.Item)["zugewiesen"]))
                {
                    GlobalData.DB.removeAttribute_FromStandort(this.Standort.ID, ATA_ID);
                    Standort.Attribute.Remove(GlobalData.DB.getCodeFromAttribute(ATA_ID));

                    //attribut an kinder übergeben
                    if (Standort.Childs.Count > 0)
                    {
                        foreach (Standort Child in Standort.Childs.Values)
                            removeAttributesFromChildren(Child, ATA_ID);
                    }
                    this.init_Attributes(Standort);
                }
            }
        }

        private void addAttributesToChildren(Standort pST, int AttributID)
        {
            // Walks the whole subtree; a descendant that already has the link in the database is
            // skipped, both for the database and for its code list, but its children are still
            // visited.
            if (!GlobalData.DB.hasAttribut_Standort(pST.ID, AttributID))
            {
                GlobalData.DB.addAttribute_ToStandort(pST.ID, AttributID);
                pST.Attribute.Add(GlobalData.DB.getCodeFromAttribute(AttributID));
            }

            if (pST.Childs.Count > 0)
            {
                foreach (Standort Child in pST.Childs.Values)
                    addAttributesToChildren(Child, AttributID);
            }
        }

        private void removeAttributesFromChildren(Standort pST, int AttributID)
        {
            // The database link is removed only if it exists, while the code is always removed
            // from the object list; the walk then continues into every child.
            if (GlobalData.DB.hasAttribut_Standort(pST.ID, AttributID))
                GlobalData.DB.removeAttribute_FromStandort(pST.ID, AttributID);

            pST.Attribute.Remove(GlobalData.DB.getCodeFromAttribute(AttributID));
            if (pST.Childs.Count > 0)
            {
                foreach (Standort Child in pST.Childs.Values)
                    removeAttributesFromChildren(Child, AttributID);
            }
        }
        #endregion

        private void HudLV_Attribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the event reports false, so no selection gives (0, false).
            bool isSelected = false;
            if (this.miroVex1.SelectedItem != null)
            {
                DataRow el = (DataRow)this.miroVex1.SelectedItem;
                isSelected = Convert.ToBoolean(el["zugewiesen"]);
            }
            if (OnSelectionChanged != null)
                OnSelectionChanged(this.miroVex1.SelectedRows.Count, isSelected);
        }
    }
}
