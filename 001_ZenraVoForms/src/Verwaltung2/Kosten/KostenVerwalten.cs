/*
 * Provides a dialog that creates or edits the cost for one combination of Firma, Buchungsart and
 * Warengruppe, stored as a cost record that points to a Buchungsart–Warengruppe link. The
 * constructor fills both lists from the database. In Aktualisieren mode it also preselects the
 * passed rows and looks up the IDs of the existing link and cost record. Each selection handler
 * stores its ID and calls checkONSameCombination, which looks up the link and cost record for the
 * current triple and may switch myStatus between Neu and Aktualisieren. btnSpeichern_Click then
 * inserts or updates according to myStatus and closes with DialogResult.OK.
 */
namespace ZenraVo.Forms.Verwaltung2.Kosten {
    using System;
    using System.Windows.Forms;
    using System.Data;
    using ZenraVo;
    using System.Drawing;
    using ZenraVo.BLL;
    using ZenraVo.CTR;

    public partial class KostenVerwalten : Form {

        /// <summary>
        /// myStatus is the mode used when saving, and checkONSameCombination can change it;
        /// StatusSicher keeps the mode passed to the constructor so it can be restored when the
        /// chosen combination has no cost record.
        /// </summary>
        Status myStatus, StatusSicher;
        /// <summary>
        /// True when a Buchungsart–Warengruppe link already exists for the current selection; only
        /// checkONSameCombination sets it, and the Neu save path reads it to decide whether a link
        /// must be inserted first.
        /// </summary>
        bool BuchungsartWg_vorhanden;
        DataTable dtFirmen, dtBuchungsarten;
        /// <summary>
        /// ID of the cost record to update; filled by the constructor in Aktualisieren mode or by
        /// checkONSameCombination when it finds an existing record.
        /// </summary>
        int BchArt_WG_Firma_Kosten_ID = 0;
        int selectedFirmenID;
        int selectedBuchungsartID;
        /// <summary>
        /// ID of the Buchungsart–Warengruppe link that the cost record refers to.
        /// </summary>
        int Buchungsart_Wg_ID;
        DataRow selectedFirma;
        DataRow selectedBuchungsart;
        DataRow selectedWG_Kosten;
        Warengruppe selectedWarenGruppe;
        String Kosten;

        public enum Status {
            Neu,
            Aktualisieren,
        }

        /// <summary>
        /// pBuchungsartRow, pFirmenRow and pWG_KostenRow are read only when myStatus is
        /// Aktualisieren; in Neu mode they are never dereferenced.
        /// </summary>
        public KostenVerwalten(Status myStatus, DataRow pBuchungsartRow, DataRow pFirmenRow, DataRow pWG_KostenRow) {
            this.myStatus = myStatus;
            this.StatusSicher = myStatus;
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            // KeyPreview, set in InitializeComponent, lets this form's KeyPress see keys typed in
            // any child control.
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            // Requires digits, one separator character, then digits: "12,50" and "3.5" match,
            // while "12" or ",5" fail because both digit runs are required.
            System.Text.RegularExpressions.Regex DoubleCheck = new System.Text.RegularExpressions.Regex("^\\d+[,|.]\\d+$");
            feldKosten.Regel = DoubleCheck;
            feldKosten.RegelToolTip = GlobalData.ResourceManager.GetString("Autogen400", GlobalData.CultureInfo);

            ImageList icons = new ImageList();
            icons.ImageSize = new Size(24, 24);
            icons.ColorDepth = ColorDepth.Depth32Bit;
            icons.Images.Add(ZenraVo.Properties.Resources.f_folder);
            // ImageIndex 0 on the items below refers to the single folder icon; each ListView gets
            // its own ImageList.
            lvBuchungsarten.SmallImageList = icons;

            ImageList icons1 = new ImageList();
            icons1.ImageSize = new Size(24, 24);
            icons1.ColorDepth = ColorDepth.Depth32Bit;
            icons1.Images.Add(ZenraVo.Properties.Resources.f_folder);
            lvFirmen.SmallImageList = icons1;

            lvBuchungsarten.Items.Clear();
            dtBuchungsarten = GlobalData.DB.getBuchungsarten();
            foreach (DataRow row in dtBuchungsarten.Rows) {
                ElnoNoListViewItem lvItem = new ElnoNoListViewItem(row["Name"].ToString());
                lvItem.ImageIndex = 0;
                // The DataRow is kept in Tag so the selection handlers can read its ID and Name
                // back.
                lvItem.Tag = row;
                this.lvBuchungsarten.Items.Add(lvItem);

                // IDs are compared as integers after string conversion; the matching item is
                // selected and its ID is stored here directly.
                if (myStatus.Equals(Status.Aktualisieren)) {
                    if (Convert.ToInt32(row["ID"].ToString()) == Convert.ToInt32(pBuchungsartRow["ID"].ToString())) {
                        lvBuchungsarten.Items[lvItem.Index].Selected = true;
                        selectedBuchungsart = (DataRow)lvBuchungsarten.Items[lvItem.Index].Tag;
                        selectedBuchungsartID = Convert.ToInt32(selectedBuchungsart["ID"]);
                    }
                }
            }


            lvFirmen.Items.Clear();
            dtFirmen = GlobalData.DB.getFirmen();
            foreach (DataRow row in dtFirmen.Rows) {
                ElnoNoListViewItem lvItem = new ElnoNoListViewItem(row["Name"].ToString());
                lvItem.ImageIndex = 0;
                lvItem.Tag = row;
                this.lvFirmen.Items.Add(lvItem);

                if (myStatus.Equals(Status.Aktualisieren)) {
                    if (Convert.ToInt32(row["ID"].ToString()) == Convert.ToInt32(pFirmenRow["ID"].ToString())) {
                        lvFirmen.Items[lvItem.Index].Selected = true;
                        selectedFirma = (DataRow)lvFirmen.Items[lvItem.Index].Tag;
                        selectedFirmenID = Convert.ToInt32(selectedFirma["ID"]);
                    }
                }
            }

            wgTree1.IgnoreRights = true;
            wgTree1.Warengruppen = GlobalData.Warengruppen;

            // Neu starts with an empty cost text bound to the field.
            if (myStatus.Equals(Status.Neu)) {
                this.Kosten = "";
                feldKosten.bindControl(this.Kosten);
            }

            if (myStatus.Equals(Status.Aktualisieren)) {
                //Trag deren Werte in die Felder ein
                Int32 WgKostenID = Convert.ToInt32(pWG_KostenRow["ID"].ToString());
                // WgKostenID is used as a Warengruppe ID, both for the tree search and for the
                // link lookup below.
                Boolean selectedWgGefunden = false;
                // Root nodes are searched one at a time, and the loop stops once a search reports
                // a match.
                foreach (TreeNode node in wgTree1.Nodes) {
                    if (!selectedWgGefunden) {
                        selectedWgGefunden = selectWGinTreeView(node, WgKostenID);
                    } else {
                        break;
                    }
                }
                
                // Both lookups take Rows[0], so Aktualisieren expects the link and the cost record
                // to exist already; an empty result throws IndexOutOfRangeException. The IDs used
                // are the ones stored by the list loops above and stay 0 if no row matched.
                this.Buchungsart_Wg_ID = Convert.ToInt32(GlobalData.DB.getBuchungsart_WGByBuchungsartID_AND_WarengruppenID(selectedBuchungsartID, WgKostenID).Rows[0]["ID"]);
                this.BchArt_WG_Firma_Kosten_ID = Convert.ToInt32(GlobalData.DB.getBuchungsarten_WG_Firmen_KostenByFirma_AND_Buchungsart_WG_ID(this.selectedFirmenID, this.Buchungsart_Wg_ID).Rows[0]["ID"]);
            }
            GlobalData.Feldformat.Format(this);
            CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Searches depth-first and selects any node whose Warengruppe ID equals WgID; it returns
        /// true only when the given node itself matches, because the recursive calls' results are
        /// not used.
        /// </summary>
        private Boolean selectWGinTreeView(TreeNode node, Int32 WgID) {
            // Every node's Tag is expected to hold a Warengruppe; any other type makes the cast
            // throw.
            Warengruppe currWg = (Warengruppe)node.Tag;
            if (currWg.ID == WgID) {
                wgTree1.SelectedNode = node;
                return true;

            } else {
                if (node.Nodes.Count > 0) {
                    foreach (TreeNode subnode in node.Nodes) {
                        selectWGinTreeView(subnode, WgID);
                    }
                }
            }
            return false;
        }

        private void btnSpeichern_Click(object sender, EventArgs e) {

            // Nothing is saved, and the dialog stays open, unless all four fields pass their
            // IstKorrekt check.
            if (this.feldBuchungsart.IstKorrekt && this.feldWarengruppe.IstKorrekt && this.feldFirma.IstKorrekt && this.feldKosten.IstKorrekt) {

                // The cost is stored as the entered text.
                this.Kosten = this.feldKosten.Wert.ToString();

                // myStatus may differ from the constructor's mode here: if checkONSameCombination
                // found a cost record for the chosen triple, a dialog opened as Neu takes the
                // update branch instead of inserting a second record.
                if (myStatus.Equals(Status.Neu)) {
                    if (!this.BuchungsartWg_vorhanden) {
                        // When the link already exists, checkONSameCombination has set
                        // Buchungsart_Wg_ID and it is reused.
                        this.Buchungsart_Wg_ID = GlobalData.DB.addBuchungsart_Warengruppe(selectedBuchungsartID, selectedWarenGruppe.ID);
                    }
                    this.BchArt_WG_Firma_Kosten_ID = GlobalData.DB.addBuchungsart_WG_Firma_Kosten(Buchungsart_Wg_ID, selectedFirmenID, Kosten);

                    this.DialogResult = DialogResult.OK;
                    this.Close();

                } else if (myStatus.Equals(Status.Aktualisieren)) {
                    // The cost record is rewritten with the current selection, even when only the
                    // cost changed; the link for that selection is reused or created.
                    DataTable currBA_Wg = GlobalData.DB.getBuchungsart_WGByBuchungsartID_AND_WarengruppenID(selectedBuchungsartID, selectedWarenGruppe.ID);
                    if (currBA_Wg.Rows.Count > 0) {
                        this.Buchungsart_Wg_ID = Convert.ToInt32(currBA_Wg.Rows[0]["ID"]);
                    } else {
                        this.Buchungsart_Wg_ID = GlobalData.DB.addBuchungsart_Warengruppe(selectedBuchungsartID, selectedWarenGruppe.ID);
                    }
                    GlobalData.DB.updateBuchungsart_WG_Firma_Kosten(this.BchArt_WG_Firma_Kosten_ID, Buchungsart_Wg_ID, selectedFirmenID, Kosten);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Closes without writing anything; the caller sees DialogResult.Cancel.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lvFirmen_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedIndexChanged also fires when the selection is cleared; with no item
            // selected, the previous Firma stays stored.
            if (lvFirmen.SelectedItems.Count > 0) {
                selectedFirma = (DataRow)lvFirmen.SelectedItems[0].Tag;
                selectedFirmenID = Convert.ToInt32(selectedFirma["ID"].ToString());
                feldFirma.bindControl(selectedFirma["Name"].ToString());
                checkONSameCombination();
            }
        }

        private void lvBuchungsarten_SelectedIndexChanged(object sender, EventArgs e) {
            if (lvBuchungsarten.SelectedItems.Count > 0) {
                selectedBuchungsart = (DataRow)lvBuchungsarten.SelectedItems[0].Tag;
                selectedBuchungsartID = Convert.ToInt32(selectedBuchungsart["ID"].ToString());
                feldBuchungsart.bindControl(selectedBuchungsart["Name"].ToString());
                checkONSameCombination();
            }
        }

        /// <summary>
        /// Every selection change reruns checkONSameCombination, so the cost field and the mode
        /// follow the new Warengruppe.
        /// </summary>
        private void wgTree1_AfterSelect(object sender, TreeViewEventArgs e) {
            selectedWarenGruppe = (Warengruppe)wgTree1.SelectedNode.Tag;
            feldWarengruppe.bindControl(selectedWarenGruppe.Bezeichnung);
            checkONSameCombination();
        }



        /// <summary>
        /// Re-evaluates the current Firma, Buchungsart and Warengruppe triple. For example, in a
        /// dialog opened as Neu, the user picks a triple whose cost record exists: myStatus becomes
        /// Aktualisieren, the stored cost is shown and lbl_VorhandenesAngebot appears. If the user
        /// then picks a Firma without a record, the cost is cleared and Neu is restored from
        /// StatusSicher.
        /// </summary>
        private void checkONSameCombination() {
            this.BuchungsartWg_vorhanden = false;
            // Until all three are selected, the cost is cleared and the constructor's mode is
            // restored.
            if (wgTree1.SelectedNode != null && lvBuchungsarten.SelectedItems.Count > 0 && lvFirmen.SelectedItems.Count > 0) {
                DataTable currBA_Wg = GlobalData.DB.getBuchungsart_WGByBuchungsartID_AND_WarengruppenID(selectedBuchungsartID, selectedWarenGruppe.ID);
                if (currBA_Wg.Rows.Count > 0) {
                    this.BuchungsartWg_vorhanden = true;
                    DataRow row = currBA_Wg.Rows[0];
                    this.Buchungsart_Wg_ID = Convert.ToInt32(row["ID"].ToString());
                    DataTable dt = GlobalData.DB.getBuchungsarten_WG_Firmen_KostenByFirma_AND_Buchungsart_WG_ID(this.selectedFirmenID, this.Buchungsart_Wg_ID);
                    if (dt.Rows.Count > 0) {
                        this.myStatus = Status.Aktualisieren;
                        this.Kosten = dt.Rows[0]["kosten"].ToString();
                        this.feldKosten.bindControl(this.Kosten);
                        // Runs the same query as above a second time to take the record's ID.
                        this.BchArt_WG_Firma_Kosten_ID = Convert.ToInt32(GlobalData.DB.getBuchungsarten_WG_Firmen_KostenByFirma_AND_Buchungsart_WG_ID(this.selectedFirmenID, this.Buchungsart_Wg_ID).Rows[0]["ID"]);
                        this.lbl_VorhandenesAngebot.Visible = true;
                    } else {
                        this.feldKosten.bindControl(null);
                        this.myStatus = this.StatusSicher;
                        this.lbl_VorhandenesAngebot.Visible = false;
                    }
                } else {
                    this.feldKosten.bindControl(null);
                    this.myStatus = this.StatusSicher;
                    this.BuchungsartWg_vorhanden = false;
                }
            } else {
                this.feldKosten.bindControl(null);
                this.myStatus = this.StatusSicher;
                this.BuchungsartWg_vorhanden = false;
            }
        }
    }
}
