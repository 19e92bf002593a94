/*
 * Dialog for creating a function or editing an existing one, and linking it to the post passed in.
 * Entering or setting a function designation looks it up by name. A match switches to update mode
 * and fills the name fields, rank group, course list, rank list and qualification tree from the
 * stored function; no match switches to new mode and clears the name fields. The mode field
 * decides whether the bind methods pre-check items and which branch the save handler takes. Saving
 * collects the checked courses, the single checked rank and every checked qualification node,
 * writes them through the personnel database, refreshes the global function cache and adds the
 * function to the post.
 */
using ZenraVo.BLL;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvriRo.Forms.Planstellen
{
    public partial class Funktions_Hinzufuegen : Form
    {       
        public Funktions_Hinzufuegen(ZenraVo.BLL.Planstelle pPlanstelle)
        {                        
            InitializeComponent();            
            Planstelle = pPlanstelle;
            // Image indexes follow insertion order: the bind methods use 0 for course items and 1
            // for rank items.
            imglist = new ImageList();
            imglist.Images.Add(Properties.Resources.Lehrgang);
            imglist.Images.Add(Properties.Resources.award_star_gold_3);
            imglist.Images.Add(Properties.Resources.doktorhut_Icon);
            lv_Dienstgrade.SmallImageList = imglist;
            lv_Dienstgrade.LargeImageList = imglist;
            lv_Lehrgaenge.SmallImageList = imglist;
            lv_Lehrgaenge.SmallImageList = imglist;
            feld_Funktionsbezeichnung.DAL = GlobalData.DAL;
            // The rank-group picker is built here rather than in the designer and sits in the top
            // panel of the rank tab; its change event drives the rank list.
            feld_Dienstgradgruppe = new ZenraVo.CTR.HuDatenfeld<Dienstgradgruppe>(GlobalData.DAL);
            feld_Dienstgradgruppe.Bezeichnung = "Dienstgradgruppe";
            feld_Dienstgradgruppe.Location = new Point(16, 21);
            feld_Dienstgradgruppe.ColorControl = System.Drawing.Color.FromArgb(0, 89, 155);
            feld_Dienstgradgruppe.ColorPflichtfeld1 = Color.IndianRed;
            feld_Dienstgradgruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feld_Dienstgradgruppe.Pflichtfeld = true;            
            feld_Dienstgradgruppe.UserRights = GlobalData.UserRights;
            feld_Dienstgradgruppe.Stammdaten = GlobalData.Dienstgradgruppen;
            feld_Dienstgradgruppe.HasChanged += new ZenraVo.CTR.HuDatenfeld<Dienstgradgruppe>.HasChangedEventHandler(feld_Dienstgradgruppe_HasChanged);
            panel3.Controls.Add(feld_Dienstgradgruppe);
            // Binding null starts the group and description empty, so the rank list stays empty
            // until a group is chosen.
            feld_Dienstgradgruppe.bindControl(null);
            feld_Beschreibung.bindControl(null);
            // These run while the mode is still neu, the default first enum member, so none of
            // them reads the function field, which is still null at this point.
            bind_Dienstgrade();
            bind_Lehrgaenge();
            bindQualifikationen();            
        }

        /// <summary>
        /// Write-only entry point for editing. It binds the designation and then calls the
        /// designation handler by hand, so the lookup by name runs without the field raising its
        /// own event. That lookup replaces the stored function with the one found in the database,
        /// or switches to new mode if the name has no match.
        /// </summary>
        public ZenraVo.BLL.Funktion Funktion
        {
            set
            {       
                funktion = value;                
                feld_Funktionsbezeichnung.bindControl(funktion.Funktionsbezeichnung);                
                feld_Funktionsbezeichnung_HasChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Changing the group reloads the rank list, which drops any rank checked before, and then
        /// re-evaluates the save button.
        /// </summary>
        public void feld_Dienstgradgruppe_HasChanged(object sender, EventArgs e)
        {
            bind_Dienstgrade();
            something_hasChanged();
        }

        /// <summary>
        /// Lists every course from the personnel database and keeps the course object in Tag for
        /// the save handler. In update mode a course is pre-checked when its ID is among the
        /// function's required courses.
        /// </summary>
        private void bind_Lehrgaenge()
        {
            lv_Lehrgaenge.Items.Clear();
            ZenraVo.BLL.LehrgangDictionary lehrgangDictionary = GlobalData.personalDB.GetLehrgaenge();

            foreach (Lehrgang l in lehrgangDictionary.Values)
            {
                ListViewItem item = new ListViewItem(l.Bezeichnung);
                item.ImageIndex = 0;
                item.Tag = l;

                if (myStatus == Status.Aktualisieren)
                {
                    if (funktion.Notwendige_Lehrgaenge.Contains(l.ID))
                        item.Checked = true;
                }

                lv_Lehrgaenge.Items.Add(item);
            }
        }

        /// <summary>
        /// Lists the ranks of the selected group by their male designation; with no group selected
        /// the list stays empty.
        /// </summary>
        private void bind_Dienstgrade()
        {
            lv_Dienstgrade.Items.Clear();
            if (feld_Dienstgradgruppe.Wert != null)
            {
                foreach (Dienstgrad d in feld_Dienstgradgruppe.Wert.Dienstgrade.Values)
                {
                    ListViewItem item = new ListViewItem(d.Bezeichnung_M);
                    item.ImageIndex = 1;
                    item.Tag = d;

                    if (myStatus == Status.Aktualisieren)
                    { 
                        // In update mode the function's required rank within this group is fetched
                        // once for each listed rank. Only the rank with the matching ID is
                        // checked, so at most one box starts checked.
                        Dienstgrad notwendigerDienstgrad = GlobalData.personalDB.getDienstgrad_Notwendig_Fuer_Funktion2(funktion.ID, feld_Dienstgradgruppe.Wert.ID);
                            if (notwendigerDienstgrad != null)
                            {
                                if (notwendigerDienstgrad.ID == d.ID)
                                    item.Checked = true;
                            }
                        
                    }

                    lv_Dienstgrade.Items.Add(item);
                }
            }
        }

       private void bindQualifikationen()
        {
            ZenraVo.BLL.QualifikationsDictionary qualifikationen = GlobalData.Qualifikationen;
            TV_Qualifikationen.Qualifikationen = qualifikationen;

            // In update mode the tree also receives the function's required qualifications; in new
            // mode only the full set is assigned.
            if (myStatus == Status.Aktualisieren)
                TV_Qualifikationen.Qualifikationen_notwendigForFunktionen = funktion.Notwendige_Qualifikationen;            
        }

        /// <summary>
        /// A null or empty designation leaves the mode and all fields unchanged and only
        /// re-evaluates the save button. Otherwise a match by name makes this an update of that
        /// function, and no match makes it a new one.
        /// </summary>
        private void feld_Funktionsbezeichnung_HasChanged(object sender, EventArgs e)
        {
            if (feld_Funktionsbezeichnung.Wert != null && feld_Funktionsbezeichnung.Wert.ToString().Length > 0)
            {
                string funktionsbezeichnung = feld_Funktionsbezeichnung.Wert.ToString();

                // This local hides the field of the same name; the field is assigned from it just
                // below, so from then on both refer to the same object.
                ZenraVo.BLL.Funktion  funktion = GlobalData.personalDB.getFunktion(funktionsbezeichnung);
                if (funktion != null)
                {
                    myStatus = Status.Aktualisieren;
                    this.funktion = funktion;

                    // Example: a count of 3 produces the text saying 3 posts are affected. The
                    // label is hidden right after, and something_hasChanged shows it once a name
                    // or description field has been edited.
                    int Anzahl_planstellen_Betroffen = GlobalData.personalDB.getCount_OnPlanstellenByFunktionsID(this.funktion.ID);
                    if (Anzahl_planstellen_Betroffen == 0)
                        lbl_Aendreung.Text = "Diese Funktion wird bearbeitet. Es sind bisher keine Planstellen von den Änderungen betroffen";
                    else lbl_Aendreung.Text = "Diese Funktion wird bearbeitet. Es sind " + Anzahl_planstellen_Betroffen + " Planstellen von den Änderungen betroffen";
                    lbl_Aendreung.Visible = false;
                    feld_Bezeichnung_m.bindControl(this.funktion.Funktionsbeschreibung_m);
                    feld_Bezeichnung_f.bindControl(this.funktion.Funktionsbeschreibung_f);
                    feld_Beschreibung.bindControl(this.funktion.Beschreibung);

                    // The function's group ID comes from the database and is used as the key into
                    // the global group collection; binding that group lets bind_Dienstgrade list
                    // its ranks.
                    ZenraVo.BLL.Dienstgradgruppe dienstgradgruppe = GlobalData.Dienstgradgruppen[GlobalData.personalDB.getDienstgradGruppenID_byFunktionsID(funktion.ID)];

                    feld_Dienstgradgruppe.bindControl(dienstgradgruppe);                                        
                    // Rebinding after the switch to update mode is what pre-checks the stored
                    // courses, rank and qualifications.
                    bindviews();                    
                }
                else
                {
                    // Only the name and description fields are cleared; the group, lists and tree
                    // keep their current state.
                    myStatus = Status.neu;
                    lbl_Aendreung.Text = "Diese Funktion wird neu angelegt";
                    feld_Bezeichnung_m.bindControl(null);
                    feld_Bezeichnung_f.bindControl(null);
                    feld_Beschreibung.bindControl(null);
                }
            }
            something_hasChanged();
        }

        private void bindviews()
        {
            bind_Lehrgaenge();
            bind_Dienstgrade();
            bindQualifikationen();            
        }

        /// <summary>
        /// Save is enabled only while the designation and both gendered names have values, so the
        /// ToString calls on them below do not meet a null Wert.
        /// </summary>
        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.neu)
            {
                //Checkedlisten auslesen
                ZenraVo.BLL.LehrgangDictionary notwendigeLehrgaenge = new LehrgangDictionary();
                foreach (ListViewItem item in lv_Lehrgaenge.Items)
                {
                    if (item.Checked)
                    {
                        ZenraVo.BLL.Lehrgang l = (Lehrgang)item.Tag;
                        notwendigeLehrgaenge.Add(l.ID,l);
                    }
                }

                // The rank-check handler keeps at most one box checked, so the first checked item
                // is the required rank. If no box is checked the rank stays null.
                Dienstgrad notwendigerDienstgrad = null;

                foreach (ListViewItem item in lv_Dienstgrade.Items)
                {
                    if (item.Checked)
                    {
                        notwendigerDienstgrad = (Dienstgrad)item.Tag;
                        break;
                    }
                }
                                ZenraVo.BLL.QualifikationsDictionary notwendigeQualifikationen = new ZenraVo.BLL.QualifikationsDictionary();
                // Top-level nodes are checked here and searchChildNodes walks their subtrees, so
                // checked nodes at any depth are collected.
                foreach (TreeNode node in TV_Qualifikationen.Nodes)
                {
                    if (node.Checked)
                    {
                        ZenraVo.BLL.Qualifikation q = (Qualifikation)node.Tag;
                        notwendigeQualifikationen.Add(q.ID,q );
                    }
                    if (node.Nodes.Count > 0)
                        searchChildNodes(node, notwendigeQualifikationen);
                }
                                // Fallbacks when nothing is chosen: group ID 1, rank height 0 and
                                // a null description.
                                int dienstgradgruppenID = 1;
                if (feld_Dienstgradgruppe.Wert != null)
                    dienstgradgruppenID = feld_Dienstgradgruppe.Wert.ID;                
              
                int ranghoehe = 0;
                if (notwendigerDienstgrad != null)
                    ranghoehe = notwendigerDienstgrad.Ranghoehe;

                string beschreibung = null;
                if (feld_Beschreibung.Wert != null)
                    beschreibung = feld_Beschreibung.Wert.ToString();

                // The function is stored first, because linking it to the post needs its new ID.
                ZenraVo.BLL.Funktion neu = GlobalData.personalDB.addFunktion(feld_Funktionsbezeichnung.Wert.ToString(), feld_Bezeichnung_m.Wert.ToString(), feld_Bezeichnung_f.Wert.ToString(), beschreibung, dienstgradgruppenID, ranghoehe, notwendigeLehrgaenge, notwendigeQualifikationen);
                // The new function goes into the global cache first, so the post's collection
                // below refers to the cached instance. The cache may have reloaded it already, as
                // the insert changed its timestamp, so the entry is set rather than added.
                GlobalData.Funktionen[neu.ID] = neu;
                // The link is made both in the database and in the post's in-memory collection,
                // each keyed by the new ID.
                GlobalData.personalDB.Add_Funktion_toPlanstelle(Planstelle.ID, neu.ID);
                Planstelle.ausgefuehrte_Funktionen.Add(neu.ID, GlobalData.Funktionen[neu.ID]);
                // Reports OK to the opener before the dialog closes.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
                        
            else if (myStatus == Status.Aktualisieren)
            {
                ZenraVo.BLL.LehrgangDictionary notwendigeLehrgaenge = new ZenraVo.BLL.LehrgangDictionary();
                foreach (ListViewItem item in lv_Lehrgaenge.Items)
                {
                    if (item.Checked)
                    {
                        ZenraVo.BLL.Lehrgang l = (Lehrgang)item.Tag;
                        notwendigeLehrgaenge.Add(l.ID,l);
                    }
                }

                Dienstgrad notwendigerDienstgrad = null;
                foreach (ListViewItem item in lv_Dienstgrade.Items)
                {
                    if (item.Checked)
                    {
                        notwendigerDienstgrad = (Dienstgrad)item.Tag;
                        break;
                    }
                }


                ZenraVo.BLL.QualifikationsDictionary notwendigeQualifikationen = new ZenraVo.BLL.QualifikationsDictionary();
                foreach (TreeNode node in TV_Qualifikationen.Nodes)
                {
                    if (node.Checked)
                    {
                        ZenraVo.BLL.Qualifikation q = (ZenraVo.BLL.Qualifikation)node.Tag;
                        notwendigeQualifikationen.Add(q.ID, q);
                    }
                    if (node.Nodes.Count > 0)
                        searchChildNodes(node, notwendigeQualifikationen);
                }

                int dienstgradgruppenID = 1;
                if (feld_Dienstgradgruppe.Wert != null)
                    dienstgradgruppenID = feld_Dienstgradgruppe.Wert.ID;

                int ranghoehe = 0;
                if (notwendigerDienstgrad != null)
                    ranghoehe = notwendigerDienstgrad.Ranghoehe;

                string beschreibung = null;
                if (feld_Beschreibung.Wert != null)
                    beschreibung = feld_Beschreibung.Wert.ToString();

                // updateFunktion returns the stored function. It replaces both the field and the
                // cache entry, so later reads see the saved state.
                funktion = GlobalData.personalDB.updateFunktion(funktion.ID, feld_Funktionsbezeichnung.Wert.ToString(), feld_Bezeichnung_m.Wert.ToString(), feld_Bezeichnung_f.Wert.ToString(), beschreibung, dienstgradgruppenID, ranghoehe, notwendigeLehrgaenge, notwendigeQualifikationen);

                GlobalData.Funktionen[funktion.ID] = funktion;
                // A function found by name may already belong to this post. In that case it is
                // replaced in the post's collection instead of being linked and added a second
                // time.
                if (!Planstelle.ausgefuehrte_Funktionen.Contains(funktion.ID))
                {
                    GlobalData.personalDB.Add_Funktion_toPlanstelle(Planstelle.ID, funktion.ID);
                    Planstelle.ausgefuehrte_Funktionen.Add(funktion.ID, funktion);
                }
                else
                {
                    Planstelle.ausgefuehrte_Funktionen[funktion.ID] = funktion;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
               
            }
        }

        /// <summary>
        /// Depth-first walk below one node that adds each checked descendant to the given
        /// dictionary and returns that same dictionary; the callers ignore the return value. The
        /// node passed in is not examined here, because the caller handles it.
        /// </summary>
        private ZenraVo.BLL.QualifikationsDictionary searchChildNodes(TreeNode item, ZenraVo.BLL.QualifikationsDictionary notwendigeQualifikationen)
        {
            if (item.Nodes.Count > 0)
            {
                foreach (TreeNode child in item.Nodes)
                {
                    if (child.Checked)
                        notwendigeQualifikationen.Add(((ZenraVo.BLL.Qualifikation)child.Tag).ID, (ZenraVo.BLL.Qualifikation)child.Tag);
                    if (child.Nodes.Count > 0)
                        searchChildNodes(child, notwendigeQualifikationen);
                }
            }
            return notwendigeQualifikationen;
        }
       
        /// <summary>
        /// Reports Cancel to the opener; nothing is written.
        /// </summary>
        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shared change handler for both gendered name fields.
        /// </summary>
        private void feld_HasChanged(object sender, EventArgs e)
        {
            something_hasChanged();
        }

        /// <summary>
        /// Save becomes enabled as soon as the designation and both gendered names are non-null,
        /// whether or not anything was edited. This method only ever makes the change label
        /// visible, and only in update mode; it never hides it again.
        /// </summary>
        private void something_hasChanged()
        {
            if (feld_Funktionsbezeichnung.Wert != null && feld_Bezeichnung_m.Wert != null && feld_Bezeichnung_f.Wert != null)
            {
                btn_Speichern.Enabled = true;                                
                    if (feld_Bezeichnung_m.WurdeGeaendert || feld_Bezeichnung_f.WurdeGeaendert || feld_Beschreibung.WurdeGeaendert)
                    {
                        if (myStatus == Status.Aktualisieren)
                            lbl_Aendreung.Visible = true;
                    }                
            }
            else btn_Speichern.Enabled = false;
        }
        /// <summary>
        /// ItemCheck fires before the clicked item takes its new state. Clearing every box here and
        /// letting the pending value apply afterwards leaves at most one rank checked.
        /// </summary>
        private void lv_Dienstgrade_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            foreach (ListViewItem r in lv_Dienstgrade.Items)
            {
                if (r != null) r.Checked = false;
            }
        }

        private void Funktions_Hinzufuegen_Load(object sender, EventArgs e)
        {
            // Applies the host's field formatting to the controls of the form when it loads.
            GlobalData.Host.Feldformat.Format(this);
        }        
    }
}
