/*
 * Edits one Warengruppe, either a new one under an optional parent or an existing one. The host
 * must call StartUpNeuanlage or StartupBearbeiten first: they set the parent or warengruppe field
 * and bind the fixed fields through fillStammdaten, and edit mode also loads the extra fields into
 * flowLayoutPanelZusatzfelder. Every fixed field's HasChanged event goes to DetailsChanged, which
 * validates with CheckInput, looks for edits with HasChanged, toggles the save button and raises
 * OnWarengruppenDetailsChanged. SaveDetails then inserts or updates through WarengruppeDB and
 * GlobalData.DB and raises OnDetailsSaved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;
using ZenraVo.Properties;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen.WarengruppenDetails
{
    public partial class WarengruppenDetails : UserControl
    {
        // ui events
        public delegate void DetailsChangedEventHandler(bool everythingOK);
        
        // custom events
        public event DetailsChangedEventHandler OnWarengruppenDetailsChanged;
        /// <summary>
        /// Raised only from the close button handler, which the delete handler also calls after a
        /// confirmed delete.
        /// </summary>
        public event EventHandler wishToClose;
        public delegate void DetailsSaved(BLL.Warengruppe WG);
        /// <summary>
        /// Carries the saved object; after an insert this is the new instance returned by
        /// insertWarengruppe.
        /// </summary>
        public event DetailsSaved OnDetailsSaved;

        /// <summary>
        /// Created in the constructor from GlobalData.DB.DAL and used for the insert, the per-field
        /// updates, the Deletable check and the delete.
        /// </summary>
        private WarengruppeDB warengruppenDB;
        /// <summary>
        /// Null means new mode. SaveDetails assigns the inserted object, so a second save on the
        /// same control takes the update branch instead of inserting again.
        /// </summary>
        private Warengruppe warengruppe = null;
        /// <summary>
        /// True only when the last DetailsChanged found valid input and at least one changed field.
        /// </summary>
        private bool wurdegeaendert = false;

        /// <summary>
        /// Set only in new mode and may stay null for a top-level group. It goes to
        /// insertWarengruppe and decides whether the duplicate-name check runs.
        /// </summary>
        private Warengruppe parent = null;
        
        public Warengruppe Warengruppe
        {
            get
            {
                return warengruppe;
            }
        }

        /// <summary>
        /// SaveDetails writes the dynamic values from this list. Nothing in this class adds to it;
        /// other code reaches it through Felder.
        /// </summary>
        private List<Control> felder = new List<System.Windows.Forms.Control>();
       
        public List<Control> Felder
        {
            get { return felder; }
        }

        public WarengruppenDetails()
        {
            InitializeComponent();
            // GlobalData.DB must already be set up, because its DAL is read here.
            warengruppenDB = new WarengruppeDB(GlobalData.DB.DAL);
            
            // alle sprachabhängigen steuerelement mit Instanzierung besorgen
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// New mode hides the toolbar, so the host has to call SaveDetails itself. The extra-field
        /// panel is not filled in this mode.
        /// </summary>
        public void StartUpNeuanlage(Warengruppe pParent)
        {
            parent = pParent;
            toolStrip1.Visible = false;
            fillStammdaten();
        }

        /// <summary>
        /// Edit mode shows the toolbar and also loads the extra fields for the group's ID.
        /// </summary>
        public void StartupBearbeiten(Warengruppe pWarengruppe)
        {             
            toolStrip1.Visible = true;
            warengruppe = pWarengruppe;
            fillStammdaten();
            fillZusatzDaten();
        }

        /// <summary>
        /// Binds each fixed field. New mode binds null, so the field defaults apply
        /// (feldNutzungsdauer has "0"). feldEinfuegenIn shows the parent's Bezeichnung.
        /// </summary>
        private void fillStammdaten()
        {
            if (warengruppe == null)
            {
                if (parent != null)
                    feldEinfuegenIn.bindControl(parent.Bezeichnung);
                else
                {
                    // With no parent, the read-only parent field is taken out of the flow panel
                    // altogether, so it leaves no gap.
                    this.flowLayoutPanelStammdaten.Controls.Remove(this.feldEinfuegenIn);
                }
                feldWGlang.bindControl(null);
                feldWGkurz.bindControl(null);
                feldNutzungsdauer.bindControl(null);
                feldGwg.bindControl(null);
                feldAktiv.bindControl(null);
            }
            else
            {
                if (warengruppe.Parent != null)
                {
                    feldEinfuegenIn.bindControl(warengruppe.Parent.Bezeichnung);
                }
                else 
                {
                    this.flowLayoutPanelStammdaten.Controls.Remove(this.feldEinfuegenIn);
                }
                feldWGlang.bindControl(warengruppe.Bezeichnung);
                feldWGkurz.bindControl(warengruppe.Code);
                feldNutzungsdauer.bindControl(warengruppe.Nutzungsdauer);
                feldGwg.bindControl(warengruppe.isGWG);
                feldAktiv.bindControl(warengruppe.Aktiv);
            }
        }

        /// <summary>
        /// HasChanged scans this panel for changed extra fields.
        /// </summary>
        public System.Windows.Forms.Control Panel
        {
            get { return flowLayoutPanelZusatzfelder; }
        }

        private void fillZusatzDaten()
        {
            if (warengruppe == null)
            {
                // With no group there is nothing to load, so the panel and its header are emptied
                // and hidden.
                flowLayoutPanelZusatzfelder.Controls.Clear();
                setZusatzdatenVisible(false);
            }

            else
            {
                // Cleared first so that a repeated call does not stack a second set of fields.
                flowLayoutPanelZusatzfelder.Controls.Clear();
                // Panel anzeigen
                setZusatzdatenVisible(true);

                DataTable table = GlobalData.DB.getWarengruppenFelder(warengruppe.ID);
                // The binder gets this control and the field table for the group's ID; the
                // reference is not kept here.
                WarengruppenDetailsBinder binder = new WarengruppenDetailsBinder(this, table);
            }
        }

        public void setZusatzdatenVisible(bool pValue)
        {
            flowLayoutPanelZusatzfelder.Visible = pValue;
            lblHeaderZusatzfelder.Visible = pValue;
        }

        internal void DetailsChanged(object sender, EventArgs e)
        {
            // Save is enabled only when the input is valid and something changed. Listeners
            // receive only the validity, even when nothing changed.
            bool checkResult = CheckInput();
            if (checkResult)
            {
                if (HasChanged())
                {
                    wurdegeaendert = true;
                    tsbtnSave.Enabled = true;
                }
                else
                {
                    wurdegeaendert = false;
                    tsbtnSave.Enabled = false;
                }
            }
            else
            {
                wurdegeaendert = false;
                tsbtnSave.Enabled = false;
            }

            if (OnWarengruppenDetailsChanged != null)
                OnWarengruppenDetailsChanged(checkResult);
        }

        /// <summary>
        /// The three text fields must each pass IstKorrekt. A top-level name must also differ from
        /// every other top-level group in GlobalData.Warengruppen. For example, a new top-level
        /// "Büro" fails while a top-level "Büro" exists, and the error sign is set. "büro" passes,
        /// because string.Equals compares ordinally and case-sensitively. Names under a parent are
        /// not checked.
        /// </summary>
        private bool CheckInput()
        {
            bool checkresult = true;
            if (warengruppe == null)
            {
                if (feldWGlang.IstKorrekt && feldWGkurz.IstKorrekt && feldNutzungsdauer.IstKorrekt)
                {
                    // Prüfen, ob die Wargengruppenbezeichnung auf oberster Ebene schon einmal vorkommt                   
                    if (parent == null)
                    {
                        foreach (BLL.Warengruppe wg in GlobalData.Warengruppen.Values)
                        {
                            if (wg.Parent == null)
                            {
                                if (wg.Bezeichnung.Equals(feldWGlang.Wert.ToString()))
                                {
                                    checkresult = false;
                                    feldWGlang.setErrorSign(true, GlobalData.ResourceManager.GetString("Autogen513", GlobalData.CultureInfo));
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                    checkresult = false;
            }
            else
            {             
                if (feldWGlang.IstKorrekt && feldWGkurz.IstKorrekt && feldNutzungsdauer.IstKorrekt)
                {
                    // In edit mode the uniqueness check runs only when the name was edited. The ID
                    // test keeps the group's own entry from counting as a duplicate.
                    if (feldWGlang.WurdeGeaendert)
                    {
                        // Prüfen, ob die Wargengruppenbezeichnung auf oberster Ebene schon einmal vorkommt                   
                        if (warengruppe.Parent == null)
                        {
                            foreach (BLL.Warengruppe wg in GlobalData.Warengruppen.Values)
                            {
                                if (wg.Parent == null)
                                {
                                    if (wg.Bezeichnung.Equals(feldWGlang.Wert.ToString()))
                                    {
                                        if (wg.ID != warengruppe.ID)
                                        {
                                            checkresult = false;
                                            feldWGlang.setErrorSign(true, GlobalData.ResourceManager.GetString("Autogen513", GlobalData.CultureInfo));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                    checkresult = false;
            }
            return checkresult;
        }

        /// <summary>
        /// First checks the five fixed fields, and scans the extra panel only if none of them
        /// changed. Types are matched with GetType() ==, so a subclass of the three field types is
        /// never counted as changed.
        /// </summary>
        public bool HasChanged()
        {
            List<HuDatenfeldDyn> feldlist = new List<HuDatenfeldDyn>();
            feldlist.Add(feldWGlang);
            feldlist.Add(feldWGkurz);
            feldlist.Add(feldNutzungsdauer);
            feldlist.Add(feldGwg);
            feldlist.Add(feldAktiv);

            bool changed = false;

            foreach (HuDatenfeldDyn feld in feldlist)
            {
                if (feld.WurdeGeaendert)
                    changed = true;
            }

            if (!changed)
            {
                foreach (System.Windows.Forms.Control ctrl in Panel.Controls)
                {
                    if (ctrl.GetType() == typeof(HuDatenfeldDyn))
                    {
                        HuDatenfeldDyn huctr = (HuDatenfeldDyn)ctrl;
                        if (huctr.WurdeGeaendert)
                        {
                            changed = true;
                            break;
                        }
                    }
                    else if (ctrl.GetType() == typeof(HuDatenfeldKontakt))
                    {
                        HuDatenfeldKontakt huctr = (HuDatenfeldKontakt)ctrl;
                        if (huctr.WurdeGeaendert)
                        {
                            changed = true;
                            break;
                        }
                    }
                    else if (ctrl.GetType() == typeof(HuDatenfeldScript))
                    {
                        HuDatenfeldScript huctr = (HuDatenfeldScript)ctrl;
                        if (huctr.WurdeGeaendert)
                        {
                            changed = true;
                            break;
                        }
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// New mode inserts the group with all fixed values. Edit mode writes each changed fixed
        /// field with its own call and then syncs the dynamic values. Both branches end by raising
        /// OnDetailsSaved.
        /// </summary>
        public void SaveDetails()
        {
            if (warengruppe == null)
            {
                // neu Objekt
                warengruppe = warengruppenDB.insertWarengruppe(parent, feldWGlang.Wert.ToString(), Convert.ToString(feldWGkurz.Wert),                                                                 
                                                                Convert.ToInt32(feldNutzungsdauer.Wert), Convert.ToBoolean(feldGwg.Wert), Convert.ToBoolean(feldAktiv.Wert));
                // After the insert, the new ID gets an object right and is added to the
                // GlobalData.Warengruppen cache. The rights dialog then runs modally, so
                // OnDetailsSaved fires only after it closes.
                GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", warengruppe.ID.ToString());
                GlobalData.Warengruppen.Add(warengruppe.ID, warengruppe);
                DlgRechteVergabe dlg = new DlgRechteVergabe(warengruppe.ID.ToString(), "ZenraVo.BLL.Warengruppe", GlobalData.UserRights, GlobalData.DB.DAL);
                dlg.ShowDialog();                
            }
            else
            {
                // warengruppe already exists -> update
                if (feldAktiv.WurdeGeaendert)
                {
                    warengruppenDB.updateAktivStatus(warengruppe, Convert.ToBoolean(feldAktiv.Wert));
                }
                if (feldWGkurz.WurdeGeaendert)
                {
                    // An empty short code is stored as null rather than as a string.
                    string code = null;
                    if (feldWGkurz.Wert != null)
                        code = feldWGkurz.Wert.ToString();
                    warengruppenDB.updateCode(warengruppe, code);
                }
                if (feldWGlang.WurdeGeaendert)
                {
                    warengruppenDB.updateBezeichnung(warengruppe, feldWGlang.Wert.ToString());
                }
                if (feldNutzungsdauer.WurdeGeaendert)
                {
                    warengruppenDB.updateNutzungsdauer(warengruppe, Convert.ToInt32(feldNutzungsdauer.Wert));
                }
                if (feldGwg.WurdeGeaendert)
                {
                    warengruppenDB.updateGWGStatus(warengruppe, Convert.ToBoolean(feldGwg.Wert));
                }

                // work trough dynamic fields
                foreach (Control ctrl in felder)
                {
                    // Only HuDatenfeldDyn entries in felder are saved, while HasChanged also
                    // counts Kontakt and Script fields in the panel. An existing value is updated
                    // when the field is non-empty and deleted when it is empty. A missing value is
                    // added only when the field is non-empty.
                    if (ctrl is HuDatenfeldDyn)
                    {
                        HuDatenfeldDyn dynFeld = (HuDatenfeldDyn)ctrl;
                        if (dynFeld.WurdeGeaendert)
                        {
                            if (GlobalData.DB.ExistsWertForWarengruppe(warengruppe.ID, dynFeld.FeldDefinitionID))
                            {
                                if (dynFeld.Wert != null && dynFeld.Wert.ToString().Length > 0)
                                {
                                    GlobalData.DB.UpdateWertToWarengruppe(warengruppe.ID, dynFeld.FeldDefinitionID, dynFeld.Wert.ToString());
                                }
                                else
                                { GlobalData.DB.DeleteWertFromWarengruppe(warengruppe.ID, dynFeld.FeldDefinitionID); }
                            }
                            else
                            {
                                if (dynFeld.Wert != null && dynFeld.Wert.ToString().Length > 0)
                                    GlobalData.DB.AddWertToWarengruppe(warengruppe.ID, dynFeld.FeldDefinitionID, dynFeld.Wert.ToString());
                            }
                        }
                    }
                }               
            }

            if (OnDetailsSaved != null)
                OnDetailsSaved(warengruppe);
            
        }

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            SaveDetails();
            // Stays disabled until the next DetailsChanged finds a valid change.
            tsbtnSave.Enabled = false;            
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {           
            if (wishToClose != null)
                wishToClose(sender, e);
        }

        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs Deletable and a Yes in the confirmation box. The delete removes the
            // group through GlobalData.Warengruppen and then raises wishToClose like the close
            // button.
            if (warengruppenDB.Deletable(warengruppe))
            {
                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen514", GlobalData.CultureInfo) + warengruppe.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen515", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen516", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    warengruppenDB.deleteWarengruppe(GlobalData.Warengruppen, warengruppe);
                    this.tsbtnClose_Click(sender, e);
                }
            }
            else
            {
                // When Deletable refuses, only an information box is shown and nothing is deleted.
                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen517", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen516", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                
            }
        }
    }

}
