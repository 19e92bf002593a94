/*
 * Windows Forms dialog that either creates a new Warengruppe, optionally under a parent, or edits
 * an existing one, depending on the Status passed to the constructor. The constructor binds the
 * main input fields. In edit mode it also loads the group's extra detail fields, and in both modes
 * it fills two ListViews of Masken through fillMasken. The user moves Masken between the
 * unassigned and the assigned list by drag and drop or double-click, which act on selection lists
 * kept in step by the ItemSelectionChanged handlers. A prefix search narrows the unassigned list.
 * btnAktion_Click writes the group, then the assigned Masken numbered 1..n in list order, then, in
 * edit mode, the extra field values, and closes the dialog.
 */
namespace ZenraVo.Forms.Verwaltung2.Warengruppen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ZenraVo;
    using ZenraVo.BLL;
    using ZenraVo.CTR;
    using ZenraVo.CTR.Sprache;
    using ZenraVo.Forms.Verwaltung2.Warengruppen.WarengruppenDetails;
    using ZenraVo.Properties;

    /// <summary>
    /// The mode is fixed when the dialog is built: warengruppeVater is used only in Neu mode and
    /// warengruppe only in Aktualisieren mode.
    /// </summary>
    public class WarengruppeVerwalten : Form
    {
        private Button btnAbbrechen;
        private Button btnAktion;
        /// <summary>
        /// Extra detail controls built from the group's field table in edit mode. In Neu mode the
        /// list stays empty, so the extra-field save loop has nothing to do.
        /// </summary>
        private System.Collections.Generic.List<Control> felder;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Index into the three views cycled by btn_Alterview_Click. It starts at 0 although the
        /// designer sets Details, so the first click moves to 1 (List).
        /// </summary>
        private int ViewCounter = 0;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
        private ZenraVo.CTR.HuDatenfeldDyn feldEinfuegenIn;
        private ZenraVo.CTR.HuDatenfeldDyn feldGwg;
        private ZenraVo.CTR.HuDatenfeldDyn feldNutzungsdauer;
        private ZenraVo.CTR.HuDatenfeldDyn feldWGkurz;
        private ZenraVo.CTR.HuDatenfeldDyn feldWGlang;
        /// <summary>
        /// Item under the cursor during a single-item drag inside the assigned list. DragOver sets
        /// it and DragDrop reads it to choose the swap partner.
        /// </summary>
        private ListViewItem destinationitem = null;
        private WarengruppeVerwalten.Status myStatus;
        private ListView lv_Masken_nicht_zugewiesen;
        private ListView lv_Masken_zugewiesen;
        /// <summary>
        /// Mirror of the current selection in the unassigned list. Drag and double-click move
        /// exactly these items to the assigned list.
        /// </summary>
        private System.Collections.Generic.List<ListViewItem> draggedItems;
        /// <summary>
        /// Mirror of the current selection in the assigned list. It is used both to move items back
        /// and, when it holds exactly one item, to reorder.
        /// </summary>
        private System.Collections.Generic.List<ListViewItem> zugewiesen_draggedItems;
        // Unassigned items that the search text hides. They come back when the text matches again.
        private System.Collections.Generic.List<ListViewItem> ausgefiltert = new System.Collections.Generic.List<ListViewItem>();
        private Panel pnlFooter;
        private SplitContainer splitContainer_Masken;
        private System.Windows.Forms.Splitter splitter1;
        private ImageList imgList;
        private Label label1;
        private Label label2;
        private Button btn_Alterview;
        private ColumnHeader Maske;
        private TextBox txtSearch;
        private ZenraVo.BLL.Warengruppe warengruppe;
        /// <summary>
        /// Parent of the group being created. Null means a top-level group, which changes the
        /// Masken source and the duplicate-name check.
        /// </summary>
        private ZenraVo.BLL.Warengruppe warengruppeVater;
        private ZenraVo.BLL.WarengruppeDB warengruppeDB;
        private IContainer components = null;

        /// <summary>
        /// In Neu mode pWG is the parent and may be null. In Aktualisieren mode it is the group to
        /// edit and is dereferenced at once, so it must not be null.
        /// </summary>
        public WarengruppeVerwalten(WarengruppeVerwalten.Status pStatus, ZenraVo.BLL.Warengruppe pWG)
        {
            this.myStatus = pStatus;
            this.warengruppeDB = new ZenraVo.BLL.WarengruppeDB(GlobalData.DB.DAL);
            // Must run before any field control is touched, since the designer method creates
            // them.
            this.InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.felder = new System.Collections.Generic.List<Control>();
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            // Digits only, and the star also accepts the empty string: "12" and "" pass, "1.5" and
            // "-3" fail.
            this.feldNutzungsdauer.Regel = new Regex(@"^[0-9]*$");
            this.feldNutzungsdauer.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen20", GlobalData.CultureInfo);
            // The only image added, so every list item uses ImageIndex 0.
            this.imgList.Images.Add((Image)Resources.GlobalAnsicht);
            if (this.myStatus == WarengruppeVerwalten.Status.Neu)
            {
                this.Text = GlobalData.ResourceManager.GetString("Autogen528", GlobalData.CultureInfo);
                this.warengruppeVater = pWG;
                this.btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen343", GlobalData.CultureInfo);
                // Defaults for a new group: empty texts, GWG off, active on. A given parent then
                // overwrites Aktiv, GWG and Nutzungsdauer, so a child starts with the parent's
                // values.
                this.feldWGlang.bindControl(null);
                this.feldWGkurz.bindControl(null);
                this.feldNutzungsdauer.bindControl(null);
                this.feldGwg.bindControl(false);
                this.feldAktiv.bindControl(true);
                if (this.warengruppeVater != null)
                {
                    this.feldEinfuegenIn.bindControl(this.warengruppeVater.Bezeichnung);
                    this.feldAktiv.bindControl(this.warengruppeVater.Aktiv);
                    this.feldGwg.bindControl(this.warengruppeVater.isGWG);
                    this.feldNutzungsdauer.bindControl(this.warengruppeVater.Nutzungsdauer);
                }
                else
                {
                    // Without a parent there is nothing to show in the read-only parent field, so
                    // it is taken out of the layout.
                    this.flowLayoutPanel1.Controls.Remove(this.feldEinfuegenIn);
                }
            }
            else if (this.myStatus == WarengruppeVerwalten.Status.Aktualisieren)
            {
                this.Text = GlobalData.ResourceManager.GetString("Autogen203", GlobalData.CultureInfo);
                this.warengruppe = pWG;
                this.btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen216", GlobalData.CultureInfo);
                if (this.warengruppe.Parent != null)
                {
                    this.feldEinfuegenIn.bindControl(this.warengruppe.Parent.Bezeichnung);
                }
                else
                {
                    this.flowLayoutPanel1.Controls.Remove(this.feldEinfuegenIn);
                }
                this.feldWGlang.bindControl(this.warengruppe.Bezeichnung);
                this.feldWGkurz.bindControl(this.warengruppe.Code);
                this.feldNutzungsdauer.bindControl(this.warengruppe.Nutzungsdauer);
                this.feldGwg.bindControl(this.warengruppe.isGWG);
                this.feldAktiv.bindControl(this.warengruppe.Aktiv);
                // Extra field definitions and values for this group. The loop below relies on the
                // binder having added its controls to felder as well as to the panel.
                System.Data.DataTable table = GlobalData.DB.getWarengruppenFelder(warengruppe.ID);
                WarengruppenDetailsBinder binder = new WarengruppenDetailsBinder((Control)this.flowLayoutPanel1, this.felder, table);
                foreach (Control cc in this.felder)
                {
                    if (cc is HuDatenfeldDyn)
                    {
                        HuDatenfeldDyn hdfd = (HuDatenfeldDyn)cc;
                        // A change in any extra field re-evaluates btnAktion through
                        // zusatzFeld_hasChanged.
                        hdfd.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.zusatzFeld_hasChanged);
                    }
                }
            }
            // An empty search text matches every name, because every string starts with "", so
            // nothing starts hidden.
            this.fillMasken("");
            this.draggedItems = new System.Collections.Generic.List<ListViewItem>();
            this.zugewiesen_draggedItems = new System.Collections.Generic.List<ListViewItem>();
            // Called a second time, now that the extra detail controls exist in the panel.
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Enables btnAktion from the sender's IstKorrekt alone, without looking at the other
        /// fields. btnAktion_Click checks the three main fields again before it saves anything.
        /// </summary>
        private void zusatzFeld_hasChanged(object sender, EventArgs e)
        {
            bool istKorrekt = false;
            if (sender is HuDatenfeldDyn)
            {
                HuDatenfeldDyn hdf = (HuDatenfeldDyn)sender;
                istKorrekt = hdf.IstKorrekt;
            }
            this.btnAktion.Enabled = istKorrekt;
        }

        /// <summary>
        /// Rebuilds both lists from the database and drops any moves not yet saved. The unassigned
        /// list is filtered by a case-insensitive prefix: "ab" keeps "Abschluss" but hides "Kabel".
        /// The assigned list is never filtered.
        /// </summary>
        private void fillMasken(string searchtext)
        {
            this.lv_Masken_nicht_zugewiesen.Items.Clear();
            this.lv_Masken_zugewiesen.Items.Clear();
            // Hidden items from an earlier fill would otherwise come back through
            // txtSearch_TextChanged next to the fresh ones.
            this.ausgefiltert.Clear();
            if (this.myStatus == WarengruppeVerwalten.Status.Neu)
            {
                System.Data.DataTable tbl_Masken = new System.Data.DataTable();
                // A top-level group can choose from all Masken. A child chooses from the parent's
                // extra Masken, and the parent's assigned Masken are preloaded below.
                if (this.warengruppeVater == null)
                    tbl_Masken = GlobalData.DB.getMasken();
                else
                    tbl_Masken = GlobalData.DB.getExtraMaskenByWarenGruppeID(this.warengruppeVater.ID);
                foreach (System.Data.DataRow row in tbl_Masken.Rows)
                {
                    ListViewItem item = new ListViewItem(row["Name"].ToString());
                    item.ImageIndex = 0;
                    // The DataRow goes along with the item. Its "Name" and "ID" are read when
                    // moving and saving, and "Reihenfolge" when reordering in edit mode.
                    item.Tag = row;
                    if (row["Name"].ToString().ToUpper().StartsWith(searchtext.ToUpper()))
                        this.lv_Masken_nicht_zugewiesen.Items.Add(item);
                    else
                        this.ausgefiltert.Add(item);
                }
                // A new child starts with the parent's Masken assigned, in the parent's order.
                if (this.warengruppeVater != null)
                {
                    System.Data.DataTable tbl_Masken_zugewiesen = new System.Data.DataTable();
                    tbl_Masken_zugewiesen = GlobalData.DB.getMaskenByWarengruppe(this.warengruppeVater.ID);
                    foreach (System.Data.DataRow drr1 in tbl_Masken_zugewiesen.Rows)
                    {
                        // Only items loaded from the database carry the "(n) " prefix, e.g. "(2)
                        // Kopf". Items moved in by the user show the bare Name.
                        ListViewItem item1 = new ListViewItem("(" + drr1["Reihenfolge"].ToString() + ") " + drr1["Name"].ToString());
                        item1.ImageIndex = 0;
                        item1.Tag = drr1;
                        this.lv_Masken_zugewiesen.Items.Add(item1);
                    }
                }
            }
            else if (this.myStatus == WarengruppeVerwalten.Status.Aktualisieren)
            {
                System.Data.DataTable tbl_Masken_nicht_zugewiesen = new System.Data.DataTable();
                // In edit mode the unassigned side comes from the group itself, and the assigned
                // side from its own assignments below.
                tbl_Masken_nicht_zugewiesen = GlobalData.DB.getExtraMaskenByWarenGruppeID(this.warengruppe.ID);
                foreach (System.Data.DataRow row in tbl_Masken_nicht_zugewiesen.Rows)
                {
                    ListViewItem item = new ListViewItem(row["Name"].ToString());
                    item.ImageIndex = 0;
                    item.Tag = row;
                    if (row["Name"].ToString().ToUpper().StartsWith(searchtext.ToUpper()))
                        this.lv_Masken_nicht_zugewiesen.Items.Add(item);
                    else
                        this.ausgefiltert.Add(item);
                }
                System.Data.DataTable tbl_Masken_zugewiesen = new System.Data.DataTable();
                tbl_Masken_zugewiesen = GlobalData.DB.getMaskenByWarengruppe(this.warengruppe.ID);
                foreach (System.Data.DataRow row in tbl_Masken_zugewiesen.Rows)
                {
                    ListViewItem item = new ListViewItem("(" + row["Reihenfolge"].ToString() + ") " + row["Name"].ToString());
                    item.ImageIndex = 0;
                    item.Tag = row;
                    this.lv_Masken_zugewiesen.Items.Add(item);
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Does nothing at all, and shows no message, when the long name, code or Nutzungsdauer is
        /// not IstKorrekt. In each mode the dialog closes only after a successful save.
        /// </summary>
        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (this.myStatus == WarengruppeVerwalten.Status.Neu)
            {
                bool success = true;
                if (this.feldWGlang.IstKorrekt && this.feldWGkurz.IstKorrekt && this.feldNutzungsdauer.IstKorrekt)
                {
                    // Duplicate names are checked only when creating a top-level group, and only
                    // against other top-level groups, with a case-sensitive exact match.
                    if (this.warengruppeVater == null)
                    {
                        foreach (ZenraVo.BLL.Warengruppe wawa in GlobalData.Warengruppen.Values)
                        {
                            if (wawa.Parent == null)
                            {
                                if (wawa.Bezeichnung.Equals(this.feldWGlang.Wert.ToString()))
                                {
                                    success = false;
                                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen513", GlobalData.CultureInfo));
                                    break;
                                }
                            }
                        }
                    }
                    if (success)
                    {
                        // This is null when the field is empty. Otherwise the value, a string
                        // such as "12" or a boxed int, is converted.
                        int? neudayNutz = null;
                        if (this.feldNutzungsdauer.Wert != null && this.feldNutzungsdauer.Wert.ToString().Length > 0)
                            neudayNutz = Convert.ToInt32(this.feldNutzungsdauer.Wert);
                        string code = null;
                        if (this.feldWGkurz.Wert != null)
                            code = this.feldWGkurz.Wert.ToString();
                        // Convert.ToInt32 on a null Nullable returns 0, so an empty Nutzungsdauer
                        // is stored as 0. Convert.ToBoolean on null likewise gives false.
                        ZenraVo.BLL.Warengruppe wag = this.warengruppeDB.insertWarengruppe(this.warengruppeVater, this.feldWGlang.Wert.ToString(), code, Convert.ToInt32(neudayNutz), Convert.ToBoolean(this.feldGwg.Wert), Convert.ToBoolean(this.feldAktiv.Wert));
                        // The new ID gets a right entry and is added to the shared cache, so later
                        // duplicate checks in this session see it.
                        GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", wag.ID.ToString());
                        GlobalData.Warengruppen.Add(wag.ID, wag);
                        // Incremented before use, so positions run 1..n from top to bottom. Three
                        // assigned items get 1, 2 and 3.
                        int iReihen = 0;
                        if (this.lv_Masken_zugewiesen.Items.Count > 0)
                        {
                            foreach (ListViewItem item in this.lv_Masken_zugewiesen.Items)
                            {
                                iReihen++;
                                System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                                int iID = Convert.ToInt32(row["ID"].ToString());
                                GlobalData.DB.addMaskeToWarengruppe(iID, wag.ID, iReihen);
                            }
                        }
                        else
                        {
                        }
                        // The rights dialog is modal and runs before this dialog closes, using the
                        // ID just created.
                        ZenraVo.CTR.DlgRechteVergabe dlg = new ZenraVo.CTR.DlgRechteVergabe(wag.ID.ToString(), "ZenraVo.BLL.Warengruppe", GlobalData.UserRights, GlobalData.DB.DAL);
                        dlg.ShowDialog();
                        this.Close();
                    }
                }
            }
            else if (this.myStatus == WarengruppeVerwalten.Status.Aktualisieren)
            {
                if (this.feldWGlang.IstKorrekt && this.feldWGkurz.IstKorrekt && this.feldNutzungsdauer.IstKorrekt)
                {
                    bool success = true;
                    // The duplicate check runs only when the name changed and the group is
                    // top-level. A match with the group's own ID is ignored.
                    if (this.feldWGlang.WurdeGeaendert)
                    {
                        if (this.warengruppe.Parent == null)
                        {
                            foreach (ZenraVo.BLL.Warengruppe wawa in GlobalData.Warengruppen.Values)
                            {
                                if (wawa.Parent == null)
                                {
                                    if (wawa.Bezeichnung.Equals(this.feldWGlang.Wert.ToString()))
                                    {
                                        if (!(wawa.ID == this.warengruppe.ID))
                                        {
                                            success = false;
                                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen513", GlobalData.CultureInfo));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (success)
                    {
                        // Only columns whose field reports a change are written, each with its own
                        // call.
                        if (this.feldAktiv.WurdeGeaendert)
                        {
                            this.warengruppeDB.updateAktivStatus(this.warengruppe, Convert.ToBoolean(this.feldAktiv.Wert));
                        }
                        if (this.feldWGkurz.WurdeGeaendert)
                        {
                            string code = null;
                            if (this.feldWGkurz.Wert != null)
                                code = this.feldWGkurz.Wert.ToString();
                            this.warengruppeDB.updateCode(this.warengruppe, code);
                        }
                        if (this.feldWGlang.WurdeGeaendert)
                        {
                            this.warengruppeDB.updateBezeichnung(this.warengruppe, this.feldWGlang.Wert.ToString());
                        }
                        if (this.feldNutzungsdauer.WurdeGeaendert)
                        {
                            this.warengruppeDB.updateNutzungsdauer(this.warengruppe, Convert.ToInt32(this.feldNutzungsdauer.Wert));
                        }
                        if (this.feldGwg.WurdeGeaendert)
                        {
                            this.warengruppeDB.updateGWGStatus(this.warengruppe, Convert.ToBoolean(this.feldGwg.Wert));
                        }
                        // All assignments are deleted and rebuilt from the assigned list. The list
                        // as shown is the complete new state, and since it is never filtered, no
                        // assigned item is hidden from this loop.
                        GlobalData.DB.delete_All_MaskenFromWarenGruppen_Masken(this.warengruppe.ID);

                        int iReihen = 0;
                        if (this.lv_Masken_zugewiesen.Items.Count > 0)
                        {
                            foreach (ListViewItem item in this.lv_Masken_zugewiesen.Items)
                            {
                                iReihen++;
                                System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                                int iID = Convert.ToInt32(row["ID"].ToString());
                                GlobalData.DB.addMaskeToWarengruppe(iID, this.warengruppe.ID, iReihen);
                            }
                        }
                        else
                        {
                        }
                        // For each edited extra field, an existing value is deleted when the field
                        // is now empty and updated otherwise. When no value exists yet and the
                        // field is not empty, a new one is added.
                        foreach (Control cc in this.felder)
                        {
                            if (cc is HuDatenfeldDyn)
                            {
                                HuDatenfeldDyn hdfd = (HuDatenfeldDyn)cc;
                                if (hdfd.WurdeGeaendert)
                                {
                                    if (GlobalData.DB.ExistsWertForWarengruppe(this.warengruppe.ID, hdfd.FeldDefinitionID))
                                    {
                                        if (hdfd.Wert == null || hdfd.Wert.ToString().Length == 0)
                                        {
                                            GlobalData.DB.DeleteWertFromWarengruppe(this.warengruppe.ID, hdfd.FeldDefinitionID);
                                        }
                                        else
                                            GlobalData.DB.UpdateWertToWarengruppe(this.warengruppe.ID, hdfd.FeldDefinitionID, hdfd.Wert.ToString());

                                    }
                                    else if (hdfd.Wert != null && hdfd.Wert.ToString().Length > 0)
                                    {
                                        GlobalData.DB.AddWertToWarengruppe(this.warengruppe.ID, hdfd.FeldDefinitionID, hdfd.Wert.ToString());
                                    }
                                }
                            }
                        }

                        // Reached only when the name check passed. On a duplicate the message is
                        // shown and the dialog stays open.
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// In edit mode btnAktion is enabled only when at least one of the five main fields changed
        /// and all five are correct, so an untouched dialog keeps it disabled. In Neu mode all five
        /// only need to be correct.
        /// </summary>
        private void feld_HasChanged(object sender, EventArgs e)
        {
            if (this.myStatus == WarengruppeVerwalten.Status.Aktualisieren)
            {
                if (this.feldAktiv.WurdeGeaendert ||
                    this.feldGwg.WurdeGeaendert ||
                    this.feldNutzungsdauer.WurdeGeaendert ||
                    this.feldWGkurz.WurdeGeaendert ||
                    this.feldWGlang.WurdeGeaendert)
                {
                    if (this.feldAktiv.IstKorrekt &&
                    this.feldGwg.IstKorrekt &&
                    this.feldNutzungsdauer.IstKorrekt &&
                    this.feldWGkurz.IstKorrekt &&
                    this.feldWGlang.IstKorrekt)
                    {
                        this.btnAktion.Enabled = true;
                    }
                    else
                    {
                        this.btnAktion.Enabled = false;
                    }
                }
                else
                    this.btnAktion.Enabled = false;
            }
            else if (this.myStatus == WarengruppeVerwalten.Status.Neu)
            {
                if (this.feldAktiv.IstKorrekt &&
                    this.feldGwg.IstKorrekt &&
                    this.feldNutzungsdauer.IstKorrekt &&
                    this.feldWGkurz.IstKorrekt &&
                    this.feldWGlang.IstKorrekt)
                {
                    this.btnAktion.Enabled = true;
                }
                else
                {
                    this.btnAktion.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The selection list is the drag payload. The drop handlers read the fields directly, not
        /// e.Data.
        /// </summary>
        private void lv_Masken_nicht_zugewiesen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(this.draggedItems, DragDropEffects.Move);
        }

        /// <summary>
        /// The swap target is recorded only while exactly one assigned item is selected. Hovering
        /// empty space keeps the last item found.
        /// </summary>
        private void lv_Masken_zugewiesen_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            // Drag coordinates are in screen space and must be converted before GetItemAt can
            // hit-test.
            Point listViewCoords = ((ListView)sender).PointToClient(new Point(e.X, e.Y));

            if (zugewiesen_draggedItems.Count == 1)
            {
                if (lv_Masken_zugewiesen.GetItemAt(listViewCoords.X, listViewCoords.Y) != null)
                {
                    destinationitem = lv_Masken_zugewiesen.GetItemAt(listViewCoords.X, listViewCoords.Y);
                }
            }
        }

        private void lv_Masken_zugewiesen_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Keeps draggedItems equal to the current selection, so drag and double-click know what to
        /// move.
        /// </summary>
        private void lv_Masken_nicht_zugewiesen_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                this.draggedItems.Add(e.Item);
            }
            else if (!e.IsSelected)
            {
                this.draggedItems.Remove(e.Item);
            }
        }

        /// <summary>
        /// A drop with a selection in the unassigned list takes priority and appends those Masken
        /// at the end. Otherwise, with exactly one assigned item selected, it swaps positions
        /// inside the assigned list.
        /// </summary>
        private void lv_Masken_zugewiesen_DragDrop(object sender, DragEventArgs e)
        {
            if (this.draggedItems.Count > 0)
            {
                System.Collections.Generic.List<ListViewItem> remove = new System.Collections.Generic.List<ListViewItem>();
                foreach (ListViewItem item in this.draggedItems)
                {
                    System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                    string name = row["Name"].ToString();
                    // A ListViewItem cannot belong to two ListViews at once, so a new item is
                    // built. It shares the DataRow through Tag.
                    ListViewItem it = new ListViewItem(name);
                    it.ImageIndex = 0;
                    it.Tag = item.Tag;
                    this.lv_Masken_zugewiesen.Items.Add(it);
                    remove.Add(item);
                }
                foreach (ListViewItem item in remove)
                {
                    this.lv_Masken_nicht_zugewiesen.Items.Remove(item);
                }
            }
            else if (this.zugewiesen_draggedItems.Count == 1)
            {
                if (this.destinationitem != null)
                {
                    ListViewItem target = lv_Masken_zugewiesen.GetItemAt(e.X, e.Y);
                    // Dropping an item onto itself leaves both list and database unchanged.
                    if (!this.zugewiesen_draggedItems.Contains(this.destinationitem))
                    {
                        if (this.myStatus == WarengruppeVerwalten.Status.Neu)
                        {
                            // The group is not stored yet, so the two entries swap places in the
                            // list; saving takes the list order.
                            ListViewItem dragged = zugewiesen_draggedItems[0];
                            string text = dragged.Text;
                            object tag = dragged.Tag;
                            dragged.Text = this.destinationitem.Text;
                            dragged.Tag = this.destinationitem.Tag;
                            this.destinationitem.Text = text;
                            this.destinationitem.Tag = tag;
                        }
                        else
                        {
                            // Edit mode swaps the stored Reihenfolge at once, before saving.
                            // Dragging "(2) A" onto "(5) B" gives A 5 and B 2. fillMasken then
                            // reloads both lists, which discards any unsaved moves.
                            System.Data.DataRow destRow = (System.Data.DataRow)destinationitem.Tag;
                            System.Data.DataRow draggedRow = (System.Data.DataRow)zugewiesen_draggedItems[0].Tag;
                            int destReihen = Convert.ToInt32(destRow["Reihenfolge"].ToString());
                            int destReihen2 = Convert.ToInt32(draggedRow["Reihenfolge"].ToString());
                            int draggedID = Convert.ToInt32(draggedRow["ID"]);
                            int destID = Convert.ToInt32(destRow["ID"]);
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, draggedID, destReihen);
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, destID, destReihen2);
                            this.fillMasken(this.txtSearch.Text);
                        }
                    }
                    // The dragged item leaves the selection list after every such drop, whether or
                    // not a swap happened.
                    zugewiesen_draggedItems.Remove(zugewiesen_draggedItems[0]);
                }
            }
        }

        private void lv_Masken_zugewiesen_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                zugewiesen_draggedItems.Add(e.Item);
            }
            else if (!e.IsSelected)
            {
                zugewiesen_draggedItems.Remove(e.Item);
            }
        }

        private void lv_Masken_zugewiesen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(this.zugewiesen_draggedItems, DragDropEffects.Move);
        }

        private void lv_Masken_nicht_zugewiesen_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void lv_Masken_nicht_zugewiesen_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves every selected assigned item back. The rebuilt text has no "(n)" prefix, and the
        /// item is added even when it does not match the current search.
        /// </summary>
        private void lv_Masken_nicht_zugewiesen_DragDrop(object sender, DragEventArgs e)
        {
            if (this.zugewiesen_draggedItems.Count > 0)
            {
                System.Collections.Generic.List<ListViewItem> remove = new System.Collections.Generic.List<ListViewItem>();
                foreach (ListViewItem item in this.zugewiesen_draggedItems)
                {
                    System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                    string name = row["Name"].ToString();
                    ListViewItem it = new ListViewItem(name);
                    it.ImageIndex = 0;
                    it.Tag = item.Tag;
                    this.lv_Masken_nicht_zugewiesen.Items.Add(it);
                    remove.Add(item);
                }
                foreach (ListViewItem item in remove)
                {
                    this.lv_Masken_zugewiesen.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Double-click does the same as dropping onto the assigned list: the whole selection
        /// moves, not only the clicked item.
        /// </summary>
        private void lv_Masken_nicht_zugewiesen_DoubleClick(object sender, EventArgs e)
        {
            if (this.draggedItems.Count > 0)
            {
                System.Collections.Generic.List<ListViewItem> remove = new System.Collections.Generic.List<ListViewItem>();
                foreach (ListViewItem item in this.draggedItems)
                {
                    System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                    string name = row["Name"].ToString();
                    ListViewItem it = new ListViewItem(name);
                    it.ImageIndex = 0;
                    it.Tag = item.Tag;
                    this.lv_Masken_zugewiesen.Items.Add(it);
                    remove.Add(item);
                }
                foreach (ListViewItem item in remove)
                {
                    this.lv_Masken_nicht_zugewiesen.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Double-click moves the whole assigned selection back to the unassigned list, as a drop
        /// there would.
        /// </summary>
        private void lv_Masken_zugewiesen_DoubleClick(object sender, EventArgs e)
        {
            if (this.zugewiesen_draggedItems.Count > 0)
            {
                System.Collections.Generic.List<ListViewItem> remove = new System.Collections.Generic.List<ListViewItem>();
                foreach (ListViewItem item in this.zugewiesen_draggedItems)
                {
                    System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                    string name = row["Name"].ToString();
                    ListViewItem it = new ListViewItem(name);
                    it.ImageIndex = 0;
                    it.Tag = item.Tag;
                    this.lv_Masken_nicht_zugewiesen.Items.Add(it);
                    remove.Add(item);
                }
                foreach (ListViewItem item in remove)
                {
                    this.lv_Masken_zugewiesen.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Each click advances 1, 2, 0, so from the start the views go List, Details, LargeIcon and
        /// then repeat.
        /// </summary>
        private void btn_Alterview_Click(object sender, EventArgs e)
        {
            this.ViewCounter += 1;
            if (this.ViewCounter > 2) this.ViewCounter = 0;
            switch (this.ViewCounter)
            {
                case 0:
                    {
                        lv_Masken_nicht_zugewiesen.View = View.LargeIcon;
                        break;
                    }
                case 1:
                    {
                        lv_Masken_nicht_zugewiesen.View = View.List;
                        break;
                    }
                case 2:
                    {
                        lv_Masken_nicht_zugewiesen.View = View.Details;
                        // In Details view the single column is stretched to the footer width so
                        // names are not cut off.
                        lv_Masken_nicht_zugewiesen.Columns[0].Width = pnlFooter.Width;
                        break;
                    }
            }

        }

        /// <summary>
        /// Filters the unassigned list as it stands, so moves not yet saved are kept in both lists.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Hidden items are restored first, so shortening the text, e.g. "ab" to "a", brings
            // back items that now match. Restored items are appended, so the list order may
            // change.
            this.lv_Masken_nicht_zugewiesen.Items.AddRange(this.ausgefiltert.ToArray());
            this.ausgefiltert.Clear();
            foreach (ListViewItem item in this.lv_Masken_nicht_zugewiesen.Items)
            {
                if (!item.Text.ToUpper().StartsWith(this.txtSearch.Text.ToUpper()))
                    this.ausgefiltert.Add(item);
            }
            foreach (ListViewItem item in this.ausgefiltert)
            {
                this.lv_Masken_nicht_zugewiesen.Items.Remove(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires all list events, with AllowDrop on both ListViews, and sets feldNutzungsdauer to a
        /// default of "0" and MaxLength 8. Together with the digits-only rule, the largest input is
        /// 99999999, which fits in an int.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarengruppeVerwalten));
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.feldEinfuegenIn = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldWGlang = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldWGkurz = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldNutzungsdauer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldGwg = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.splitContainer_Masken = new System.Windows.Forms.SplitContainer();
            this.lv_Masken_zugewiesen = new System.Windows.Forms.ListView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btn_Alterview = new System.Windows.Forms.Button();
            this.lv_Masken_nicht_zugewiesen = new System.Windows.Forms.ListView();
            this.Maske = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFooter.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.splitContainer_Masken.Panel1.SuspendLayout();
            this.splitContainer_Masken.Panel2.SuspendLayout();
            this.splitContainer_Masken.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAktion
            // 
            resources.ApplyResources(this.btnAktion, "btnAktion");
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.Name = "pnlFooter";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.feldEinfuegenIn);
            this.flowLayoutPanel1.Controls.Add(this.feldWGlang);
            this.flowLayoutPanel1.Controls.Add(this.feldWGkurz);
            this.flowLayoutPanel1.Controls.Add(this.feldNutzungsdauer);
            this.flowLayoutPanel1.Controls.Add(this.feldGwg);
            this.flowLayoutPanel1.Controls.Add(this.feldAktiv);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // feldEinfuegenIn
            // 
            this.feldEinfuegenIn.Anzahl_Zeilen = 1;
            this.feldEinfuegenIn.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEinfuegenIn.AuswahlBoxSQL = null;
            this.feldEinfuegenIn.AuswahlBoxSQLSpalteID = null;
            this.feldEinfuegenIn.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEinfuegenIn.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEinfuegenIn.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldEinfuegenIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEinfuegenIn.Berechtigt = true;
            resources.ApplyResources(this.feldEinfuegenIn, "feldEinfuegenIn");
            this.feldEinfuegenIn.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEinfuegenIn.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEinfuegenIn.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldEinfuegenIn.DatenTyp = "VARCHAR";
            this.feldEinfuegenIn.Default = null;
            this.feldEinfuegenIn.Editierbar = false;
            this.feldEinfuegenIn.FeldDefinitionID = 0;
            this.feldEinfuegenIn.Maskiert = false;
            this.feldEinfuegenIn.MaximaleBreite = false;
            this.feldEinfuegenIn.MaxLength = 100;
            this.feldEinfuegenIn.Name = "feldEinfuegenIn";
            this.feldEinfuegenIn.Pflichtfeld = false;
            this.feldEinfuegenIn.Regel = null;
            this.feldEinfuegenIn.RegelToolTip = null;
            this.feldEinfuegenIn.Sichtbar = true;
            this.feldEinfuegenIn.Spaltenname = "";
            this.feldEinfuegenIn.Wert = null;
            this.feldEinfuegenIn.WertID = null;
            // 
            // feldWGlang
            // 
            this.feldWGlang.Anzahl_Zeilen = 1;
            this.feldWGlang.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWGlang.AuswahlBoxSQL = null;
            this.feldWGlang.AuswahlBoxSQLSpalteID = null;
            this.feldWGlang.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWGlang.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWGlang.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldWGlang.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWGlang.Berechtigt = true;
            resources.ApplyResources(this.feldWGlang, "feldWGlang");
            this.feldWGlang.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWGlang.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWGlang.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWGlang.DatenTyp = "VARCHAR";
            this.feldWGlang.Default = null;
            this.feldWGlang.Editierbar = true;
            this.feldWGlang.FeldDefinitionID = 0;
            this.feldWGlang.Maskiert = false;
            this.feldWGlang.MaximaleBreite = false;
            this.feldWGlang.MaxLength = 100;
            this.feldWGlang.Name = "feldWGlang";
            this.feldWGlang.Pflichtfeld = true;
            this.feldWGlang.Regel = null;
            this.feldWGlang.RegelToolTip = null;
            this.feldWGlang.Sichtbar = true;
            this.feldWGlang.Spaltenname = "";
            this.feldWGlang.Wert = null;
            this.feldWGlang.WertID = null;
            // 
            // feldWGkurz
            // 
            this.feldWGkurz.Anzahl_Zeilen = 1;
            this.feldWGkurz.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWGkurz.AuswahlBoxSQL = null;
            this.feldWGkurz.AuswahlBoxSQLSpalteID = null;
            this.feldWGkurz.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWGkurz.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWGkurz.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldWGkurz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWGkurz.Berechtigt = true;
            resources.ApplyResources(this.feldWGkurz, "feldWGkurz");
            this.feldWGkurz.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWGkurz.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWGkurz.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWGkurz.DatenTyp = "VARCHAR";
            this.feldWGkurz.Default = null;
            this.feldWGkurz.Editierbar = true;
            this.feldWGkurz.FeldDefinitionID = 0;
            this.feldWGkurz.Maskiert = false;
            this.feldWGkurz.MaximaleBreite = false;
            this.feldWGkurz.MaxLength = 50;
            this.feldWGkurz.Name = "feldWGkurz";
            this.feldWGkurz.Pflichtfeld = false;
            this.feldWGkurz.Regel = null;
            this.feldWGkurz.RegelToolTip = null;
            this.feldWGkurz.Sichtbar = true;
            this.feldWGkurz.Spaltenname = "";
            this.feldWGkurz.Wert = null;
            this.feldWGkurz.WertID = null;
            // 
            // feldNutzungsdauer
            // 
            this.feldNutzungsdauer.Anzahl_Zeilen = 1;
            this.feldNutzungsdauer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldNutzungsdauer.AuswahlBoxSQL = null;
            this.feldNutzungsdauer.AuswahlBoxSQLSpalteID = null;
            this.feldNutzungsdauer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNutzungsdauer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNutzungsdauer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldNutzungsdauer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldNutzungsdauer.Berechtigt = true;
            resources.ApplyResources(this.feldNutzungsdauer, "feldNutzungsdauer");
            this.feldNutzungsdauer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldNutzungsdauer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldNutzungsdauer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldNutzungsdauer.DatenTyp = "VARCHAR";
            this.feldNutzungsdauer.Default = "0";
            this.feldNutzungsdauer.Editierbar = true;
            this.feldNutzungsdauer.FeldDefinitionID = 0;
            this.feldNutzungsdauer.Maskiert = false;
            this.feldNutzungsdauer.MaximaleBreite = false;
            this.feldNutzungsdauer.MaxLength = 8;
            this.feldNutzungsdauer.Name = "feldNutzungsdauer";
            this.feldNutzungsdauer.Pflichtfeld = false;
            this.feldNutzungsdauer.Regel = null;
            this.feldNutzungsdauer.RegelToolTip = null;
            this.feldNutzungsdauer.Sichtbar = true;
            this.feldNutzungsdauer.Spaltenname = "";
            this.feldNutzungsdauer.Wert = null;
            this.feldNutzungsdauer.WertID = null;
            // 
            // feldGwg
            // 
            this.feldGwg.Anzahl_Zeilen = 1;
            this.feldGwg.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldGwg.AuswahlBoxSQL = null;
            this.feldGwg.AuswahlBoxSQLSpalteID = null;
            this.feldGwg.AuswahlBoxSQLSpaltenVisible = null;
            this.feldGwg.AuswahlBoxSQLSpalteVALUE = null;
            this.feldGwg.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldGwg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldGwg.Berechtigt = true;
            resources.ApplyResources(this.feldGwg, "feldGwg");
            this.feldGwg.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldGwg.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldGwg.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldGwg.DatenTyp = "bit";
            this.feldGwg.Default = null;
            this.feldGwg.Editierbar = true;
            this.feldGwg.FeldDefinitionID = 0;
            this.feldGwg.Maskiert = false;
            this.feldGwg.MaximaleBreite = false;
            this.feldGwg.MaxLength = 100;
            this.feldGwg.Name = "feldGwg";
            this.feldGwg.Pflichtfeld = false;
            this.feldGwg.Regel = null;
            this.feldGwg.RegelToolTip = null;
            this.feldGwg.Sichtbar = true;
            this.feldGwg.Spaltenname = "";
            this.feldGwg.Wert = null;
            this.feldGwg.WertID = null;
            // 
            // feldAktiv
            // 
            this.feldAktiv.Anzahl_Zeilen = 1;
            this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktiv.AuswahlBoxSQL = null;
            this.feldAktiv.AuswahlBoxSQLSpalteID = null;
            this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAktiv.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.Berechtigt = true;
            resources.ApplyResources(this.feldAktiv, "feldAktiv");
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktiv.DatenTyp = "bit";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 100;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = false;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = null;
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            // 
            // splitContainer_Masken
            // 
            resources.ApplyResources(this.splitContainer_Masken, "splitContainer_Masken");
            this.splitContainer_Masken.Name = "splitContainer_Masken";
            // 
            // splitContainer_Masken.Panel1
            // 
            this.splitContainer_Masken.Panel1.Controls.Add(this.lv_Masken_zugewiesen);
            this.splitContainer_Masken.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer_Masken.Panel2
            // 
            this.splitContainer_Masken.Panel2.Controls.Add(this.txtSearch);
            this.splitContainer_Masken.Panel2.Controls.Add(this.btn_Alterview);
            this.splitContainer_Masken.Panel2.Controls.Add(this.lv_Masken_nicht_zugewiesen);
            this.splitContainer_Masken.Panel2.Controls.Add(this.label1);
            // 
            // lv_Masken_zugewiesen
            // 
            this.lv_Masken_zugewiesen.AllowDrop = true;
            this.lv_Masken_zugewiesen.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.lv_Masken_zugewiesen, "lv_Masken_zugewiesen");
            this.lv_Masken_zugewiesen.LargeImageList = this.imgList;
            this.lv_Masken_zugewiesen.Name = "lv_Masken_zugewiesen";
            this.lv_Masken_zugewiesen.SmallImageList = this.imgList;
            this.lv_Masken_zugewiesen.UseCompatibleStateImageBehavior = false;
            this.lv_Masken_zugewiesen.DoubleClick += new System.EventHandler(this.lv_Masken_zugewiesen_DoubleClick);
            this.lv_Masken_zugewiesen.DragDrop += new System.Windows.Forms.DragEventHandler(this.lv_Masken_zugewiesen_DragDrop);
            this.lv_Masken_zugewiesen.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lv_Masken_zugewiesen_ItemSelectionChanged);
            this.lv_Masken_zugewiesen.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_Masken_zugewiesen_DragEnter);
            this.lv_Masken_zugewiesen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lv_Masken_zugewiesen_ItemDrag);
            this.lv_Masken_zugewiesen.DragOver += new System.Windows.Forms.DragEventHandler(this.lv_Masken_zugewiesen_DragOver);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imgList, "imgList");
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label2.Name = "label2";
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btn_Alterview
            // 
            resources.ApplyResources(this.btn_Alterview, "btn_Alterview");
            this.btn_Alterview.Image = global::ZenraVo.Properties.Resources.f_monitor;
            this.btn_Alterview.Name = "btn_Alterview";
            this.btn_Alterview.UseVisualStyleBackColor = true;
            this.btn_Alterview.Click += new System.EventHandler(this.btn_Alterview_Click);
            // 
            // lv_Masken_nicht_zugewiesen
            // 
            this.lv_Masken_nicht_zugewiesen.AllowDrop = true;
            this.lv_Masken_nicht_zugewiesen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Maske});
            resources.ApplyResources(this.lv_Masken_nicht_zugewiesen, "lv_Masken_nicht_zugewiesen");
            this.lv_Masken_nicht_zugewiesen.LargeImageList = this.imgList;
            this.lv_Masken_nicht_zugewiesen.Name = "lv_Masken_nicht_zugewiesen";
            this.lv_Masken_nicht_zugewiesen.SmallImageList = this.imgList;
            this.lv_Masken_nicht_zugewiesen.UseCompatibleStateImageBehavior = false;
            this.lv_Masken_nicht_zugewiesen.View = System.Windows.Forms.View.Details;
            this.lv_Masken_nicht_zugewiesen.DoubleClick += new System.EventHandler(this.lv_Masken_nicht_zugewiesen_DoubleClick);
            this.lv_Masken_nicht_zugewiesen.DragDrop += new System.Windows.Forms.DragEventHandler(this.lv_Masken_nicht_zugewiesen_DragDrop);
            this.lv_Masken_nicht_zugewiesen.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lv_Masken_nicht_zugewiesen_ItemSelectionChanged);
            this.lv_Masken_nicht_zugewiesen.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_Masken_nicht_zugewiesen_DragEnter);
            this.lv_Masken_nicht_zugewiesen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lv_Masken_nicht_zugewiesen_ItemDrag);
            this.lv_Masken_nicht_zugewiesen.DragOver += new System.Windows.Forms.DragEventHandler(this.lv_Masken_nicht_zugewiesen_DragOver);
            // 
            // Maske
            // 
            resources.ApplyResources(this.Maske, "Maske");
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Name = "label1";
            // 
            // WarengruppeVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.splitContainer_Masken);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlFooter);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WarengruppeVerwalten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlFooter.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.splitContainer_Masken.Panel1.ResumeLayout(false);
            this.splitContainer_Masken.Panel2.ResumeLayout(false);
            this.splitContainer_Masken.Panel2.PerformLayout();
            this.splitContainer_Masken.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Chosen by the caller: Neu creates a group, optionally under a parent. Aktualisieren
        /// edits the group passed in.
        /// </summary>
        public enum Status
        {
            Neu = 0,
            Aktualisieren = 1
        }
    }
}
