/*
 * Runs a fixed-size modal dialog that gives a person a rank (Dienstgrad) inside a chosen rank
 * group, or changes the date range of an existing assignment row. Choosing a group in
 * feld_Dienstgradgruppe looks up the person's active assignment in that group and shows it in
 * feld_aktuellerDienstgrad. It also refills the list of ranks that can be chosen, and selecting
 * one enables the date fields and the save button. On save the dates are checked, then either the
 * edited row is updated, or a new assignment is added through GlobalData.personalDB, with an
 * option to end the group's active assignments the day before the new start. The handlers share
 * state through Dienstgrad_belegt, feld_aktuellerDienstgrad.Tag and dienstgradRow, which the bind
 * methods must set before save reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvriRo.Forms.P_Details
{
    public class Dienstgrad_zuweisen : Form
    {
        /// <summary>
        /// Person the dialog works on; it is passed to every personalDB call and its name appears
        /// in the confirmation messages.
        /// </summary>
        ZenraVo.BLL.Personal Personal;
        /// <summary>
        /// Group picker created in code rather than in InitializeComponent; its Wert decides which
        /// assignments and ranks are loaded.
        /// </summary>
        ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe> feld_Dienstgradgruppe;

        /// <summary>
        /// True when bind_Aktueller_Dienstgrad found an active assignment in the selected group. In
        /// btn_Speichern_Click it chooses the branch that links the new rank to the latest one.
        /// </summary>
        bool Dienstgrad_belegt = false;

        ZenraVo.BLL.Dienstgrad dienstgrad = null;
        /// <summary>
        /// Row being edited; it is non-null only when the second constructor is used, and then save
        /// takes the update path.
        /// </summary>
        DataRow dienstgradRow = null;

        /// <summary>
        /// Set to true only by the constructor that receives an existing row.
        /// </summary>
        bool update_status = false;
        /// <summary>
        /// Reference values for the date HasChanged handlers; while one is null, its handler skips
        /// the comparison.
        /// </summary>
        object aktuelles_von_Datum;
        object aktuelles_bis_Datum;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private ZenraVo.CTR.HuDatenfeldDyn feld_aktuellerDienstgrad;
        private System.Windows.Forms.Button btn_abbruch;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvVerfuegbare_Dienstgrade;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_ZugewiesenVon;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_ZugewiesenBis;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor for a new assignment. It sets up the group picker, preselects the first
        /// sorted group and defaults the start date to today.
        /// </summary>
        public Dienstgrad_zuweisen(ZenraVo.BLL.Personal pPersonal)
        {
            InitializeComponent();

            Personal = pPersonal;
            update_status = false;
            // Dienstgradgruppe -------------------------------------------------------
            feld_Dienstgradgruppe = new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe>(GlobalData.DAL);
            feld_Dienstgradgruppe.Bezeichnung = "Dienstgradgruppe";
            feld_Dienstgradgruppe.Location = new Point(16, 21);
            feld_Dienstgradgruppe.ColorControl = Color.FromArgb(0, 89, 155);
            feld_Dienstgradgruppe.ColorPflichtfeld1 = Color.IndianRed;
            feld_Dienstgradgruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feld_Dienstgradgruppe.Pflichtfeld = true;
            feld_Dienstgradgruppe.UserRights = GlobalData.UserRights;
            feld_Dienstgradgruppe.Stammdaten = GlobalData.Dienstgradgruppen;

            feld_Dienstgradgruppe.HasChanged += new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe>.HasChangedEventHandler(feld_Dienstgradgruppe_HasChanged);
            panel2.Controls.Add(feld_Dienstgradgruppe);

            // The handler is called directly so the current rank and the list of choices are
            // filled before the dialog is shown.
            if (GlobalData.Dienstgradgruppen.Count > 0)
            {
                    feld_Dienstgradgruppe.bindControl(GlobalData.Dienstgradgruppen.ValuesSorted[0]);
                    feld_Dienstgradgruppe_HasChanged(this, new EventArgs());
            }
            else
            { 
                // With no groups the picker binds null, so no rank lookup runs and the list and
                // save button stay disabled from InitializeComponent.
                feld_Dienstgradgruppe.bindControl((ZenraVo.BLL.Dienstgradgruppe)null);
            }
            Feld_ZugewiesenVon.bindControl(DateTime.Today);
            
        }


        /// <summary>
        /// Constructor for editing an assignment. The group setup matches the other constructor,
        /// and bind_Bearbeiten_Dienstgrad must run last because it disables the list that
        /// bindVerfuegbaredienstgrade may just have enabled.
        /// </summary>
        public Dienstgrad_zuweisen(ZenraVo.BLL.Personal pPersonal, System.Data.DataRow pDienstgradRow)
        {
            InitializeComponent();
            
            Personal = pPersonal;
            dienstgradRow = pDienstgradRow;
            update_status = true;
            // Dienstgradgruppe -------------------------------------------------------
            feld_Dienstgradgruppe = new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe>(GlobalData.DAL);
            feld_Dienstgradgruppe.Bezeichnung = "Dienstgradgruppe";
            feld_Dienstgradgruppe.Location = new Point(16, 21);
            feld_Dienstgradgruppe.ColorControl = Color.FromArgb(0, 89, 155);
            feld_Dienstgradgruppe.ColorPflichtfeld1 = Color.IndianRed;
            feld_Dienstgradgruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            feld_Dienstgradgruppe.Pflichtfeld = true;
            feld_Dienstgradgruppe.UserRights = GlobalData.UserRights;
            feld_Dienstgradgruppe.Stammdaten = GlobalData.Dienstgradgruppen;

            feld_Dienstgradgruppe.HasChanged += new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Dienstgradgruppe>.HasChangedEventHandler(feld_Dienstgradgruppe_HasChanged);
            panel2.Controls.Add(feld_Dienstgradgruppe);

            if (GlobalData.Dienstgradgruppen.Count > 0)
            {
                feld_Dienstgradgruppe.bindControl(GlobalData.Dienstgradgruppen.ValuesSorted[0]);
                feld_Dienstgradgruppe_HasChanged(this, new EventArgs());
            }
            else
            {
                feld_Dienstgradgruppe.bindControl((ZenraVo.BLL.Dienstgradgruppe)null);
            }
            bind_Bearbeiten_Dienstgrad();
        }
        

        //-----------------------------------------------------
        // Controlversorgung
        //-----------------------------------------------------

        private void bind_Bearbeiten_Dienstgrad()
        {
            // Only rows from the TBL_DIENSTGRADE table are loaded; for any other row the controls
            // stay as the group setup left them.
            if (dienstgradRow != null && dienstgradRow.Table.TableName.Equals("TBL_DIENSTGRADE"))
            {
                Feld_ZugewiesenVon.Enabled = true;
                Feld_ZugewiesenBis.Enabled = true;
                feld_Dienstgradgruppe.Enabled = false;
                lvVerfuegbare_Dienstgrade.Enabled = false;
                feld_aktuellerDienstgrad.Editierbar = false;
                // A DBNull column gives an empty string from ToString, so empty dates fall to the
                // else branch and the date field keeps its default.
                if (dienstgradRow["ZugewiesenVon"] != null &&
                    dienstgradRow["ZugewiesenVon"].ToString().Length > 0
                    )
                {
                    Feld_ZugewiesenVon.bindControl(dienstgradRow["ZugewiesenVon"].ToString());
                }
                else 
                    aktuelles_von_Datum = null;
                if (dienstgradRow["ZugewiesenBis"] != null &&
                    dienstgradRow["ZugewiesenBis"].ToString().Length > 0
                    )
                {
                    Feld_ZugewiesenBis.bindControl(dienstgradRow["ZugewiesenBis"].ToString());
                }
                else
                    aktuelles_bis_Datum = null;
                if (dienstgradRow["Bezeichnung"] != null)
                {
                    aktuelles_bis_Datum = dienstgradRow["Bezeichnung"];
                }
                else
                    aktuelles_bis_Datum = null;
            }
        }


        /// <summary>
        /// Finds the active assignment in the selected group. A row with an end date counts only if
        /// today lies between its start and end, and then it ends the loop. A row without an end
        /// date is taken but the loop goes on. So for rows open, then dated-and-active, the dated
        /// row wins; for two open rows the last one wins; rows whose end date has passed are
        /// ignored.
        /// </summary>
        private void bind_Aktueller_Dienstgrad() 
        {
            if (feld_Dienstgradgruppe.Wert != null)
            {
                DataTable Dienstgrad = GlobalData.personalDB.get_Dienstgrade_ByPersonal_AND_Dienstgradgruppe(Personal, feld_Dienstgradgruppe.Wert.ID);
                DataRow aktuellerDG = null;
                if (Dienstgrad.Rows.Count > 0)
                {
                    foreach (DataRow r in Dienstgrad.Rows)
                    {
                        if (r["ZugewiesenBis"] != DBNull.Value)
                        {
                            // Both dates go through ToString and Convert.ToDateTime, so a missing
                            // start date on a dated row would throw here.
                            DateTime von = Convert.ToDateTime(r["ZugewiesenVon"].ToString());
                            DateTime bis = Convert.ToDateTime(r["ZugewiesenBis"].ToString());
                            if (von <= DateTime.Today && bis >= DateTime.Today)
                            {
                                aktuellerDG = r;
                                break;
                            }
                        }
                        else
                        {
                            aktuellerDG = r;
                        }
                    }
                    if (aktuellerDG != null)
                    {
                        feld_aktuellerDienstgrad.bindControl(aktuellerDG["Bezeichnung"].ToString());
                        // The Tag keeps the whole row so compareZugewiesenVonToZugewiesenVon_soll
                        // and btn_Speichern_Click can read its Bezeichnung and ZugewiesenVon.
                        feld_aktuellerDienstgrad.Tag = aktuellerDG;
                        Dienstgrad_belegt = true;
                    }
                    else
                    {
                        feld_aktuellerDienstgrad.bindControl(null);
                        Dienstgrad_belegt = false;
                    }
                }
                else
                {
                    feld_aktuellerDienstgrad.bindControl(null);
                    Dienstgrad_belegt = false;
                }
            }
            else
            {
                feld_aktuellerDienstgrad.bindControl(null);
                Dienstgrad_belegt = false;
            }
            // The list of choices is refilled after every lookup of the current rank.
            bindVerfuegbaredienstgrade();
        }


        /// <summary>
        /// Rebuilds the list of ranks that can be assigned. Save is disabled first because clearing
        /// the list drops any selection. Each item's Tag is its DataRow, from which save later
        /// reads ID and Bezeichnung.
        /// </summary>
        private void bindVerfuegbaredienstgrade()
        {
            lvVerfuegbare_Dienstgrade.Items.Clear();
            btn_Speichern.Enabled = false;
            if (feld_Dienstgradgruppe.Wert != null)
            {
                DataTable verfuegbareDienstgrade = GlobalData.personalDB.getExtra_Dienstgrade(Personal, feld_Dienstgradgruppe.Wert.ID);
                foreach (DataRow dr in verfuegbareDienstgrade.Rows)
                {
                    ListViewItem item = new ListViewItem(dr["Bezeichnung"].ToString());
                    item.ImageIndex = 0;
                    item.Tag = dr;
                    lvVerfuegbare_Dienstgrade.Items.Add(item);
                }
            }
            // The list is enabled only when it has items, so an empty result leaves nothing to
            // select.
            if (lvVerfuegbare_Dienstgrade.Items.Count > 0) lvVerfuegbare_Dienstgrade.Enabled = true;
            else lvVerfuegbare_Dienstgrade.Enabled = false;
                
        }


        //-----------------------------------------------------
        // Ereignisbearbeitung
        //-----------------------------------------------------


        private void feld_Dienstgradgruppe_HasChanged(object sender, EventArgs e)
        {
            bind_Aktueller_Dienstgrad();
            bindVerfuegbaredienstgrade();
        }


        /// <summary>
        /// Selection gates the date fields and the save button. MultiSelect is false, so
        /// SelectedItems has at most one entry.
        /// </summary>
        private void lvVerfuegbare_Dienstgrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvVerfuegbare_Dienstgrade.SelectedItems.Count > 0)
            {
                        Feld_ZugewiesenVon.Enabled = true;
                        Feld_ZugewiesenBis.Enabled = true;
                        btn_Speichern.Enabled = true;
                
            }
            else
            {
                Feld_ZugewiesenVon.Enabled = false;
                Feld_ZugewiesenBis.Enabled = false;
                btn_Speichern.Enabled = false;
            }
        }

        /// <summary>
        /// Update des Dienstgrades
        /// </summary>
        private void updateDienstgrade()
        {
            // The first column of the edited row is used as the rank ID and as the key into
            // GlobalData.Dienstgrade, which gives the group ID for the update.
            int ID = Convert.ToInt32(dienstgradRow[0]);

            ZenraVo.BLL.Dienstgrad _dg = GlobalData.Dienstgrade[ID];

            // Both date fields are written back as they are; the returned object is not used here.
            ZenraVo.BLL.Dienstgrad _upDated_dg = GlobalData.personalDB.UpdatedienstgradDatum(this.Personal.ID,
                _dg.DienstgradGruppenID, _dg.ID, Feld_ZugewiesenVon.Wert, Feld_ZugewiesenBis.Wert);
        }
        /// <summary>
        /// Rejects a start date after the end date. Equal dates pass, and an empty field on either
        /// side skips the check.
        /// </summary>
        private bool checkdates()
        {
            if (Feld_ZugewiesenVon.Wert != null && Feld_ZugewiesenBis.Wert != null)
            {
                if (Convert.ToDateTime( Feld_ZugewiesenVon.Wert) > Convert.ToDateTime(Feld_ZugewiesenBis.Wert))
                {
                    MessageBox.Show("Bitte überprüfen sie das Zuweisungsdatum.", "Zuweisungsdatum.", MessageBoxButtons.OK);
                    return false;
                }

                
            }
            return true;
        }
        /// <summary>
        /// Runs only when a current assignment exists. The new start date must be strictly later
        /// than the ZugewiesenVon of the latest assignment in the group. With latest start on day
        /// 5, a new start on day 5 is rejected and day 6 passes. Without a latest row the
        /// comparison date is DateTime.MinValue, so any start passes.
        /// </summary>
        private bool compareZugewiesenVonToZugewiesenVon_soll()
        {
            if (feld_aktuellerDienstgrad.Tag != null)
            {
                System.Data.DataRow dgrp_latest = GlobalData.personalDB.get_DienstgradByPersonalAndDienstgradgruppe_latest(Personal, feld_Dienstgradgruppe.Wert.ID); 
                DataRow akt_dienstgrad = (DataRow)feld_aktuellerDienstgrad.Tag;
                DateTime akt_DG_Datum = new DateTime();
                if (dgrp_latest != null)
                    akt_DG_Datum = Convert.ToDateTime(dgrp_latest["ZugewiesenVon"].ToString());
                DataRow neu_dienstgrad = null;
                // The message names the selected rank, or the current one when nothing is
                // selected.
                if(lvVerfuegbare_Dienstgrade.SelectedItems.Count>0)
                    neu_dienstgrad = (DataRow)lvVerfuegbare_Dienstgrade.SelectedItems[0].Tag;
                else
                    neu_dienstgrad = akt_dienstgrad;
                // Wenn akt_Dienstgrad_Zuweisungsdatum groesser ist als das beginnt sie gerade Dienstgrad
                DateTime neu_from_date = Convert.ToDateTime(Feld_ZugewiesenVon.Wert);
                if (neu_from_date <= akt_DG_Datum)
                {
                    MessageBox.Show("Sie möchten " + Personal.Vorname+" "+Personal.Nachname + " den Dienstgrad " +
                        neu_dienstgrad["Bezeichnung"].ToString() + "\nzuweisen. " +
                        "Das Zuweisungsdatum ist kleiner oder gleich dem Zuweisungsdatum des momentanen Dienstgrades '"+
                        akt_dienstgrad["Bezeichnung"].ToString() +
                        "'\n(Zuweisung besteht seit : "+ Convert.ToDateTime(akt_dienstgrad["ZugewiesenVon"]).ToShortDateString()+") \n"+
                        "Bitte überprüfen sie das Zuweisungsdatum.",
                        "Neuer Dienstgrad", MessageBoxButtons.OK);
                    return false;
                }

            }
            return true;
            
        }

        /// <summary>
        /// Save flow: check the dates, then update the edited row, or add a new assignment with or
        /// without a predecessor depending on Dienstgrad_belegt.
        /// </summary>
        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            if (checkdates())
            {
                // The edit path skips the start-date comparison and closes with OK.
                if (dienstgradRow != null) // Update
                {
                    updateDienstgrade();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            
                else // INSERT 
                {
                    if (compareZugewiesenVonToZugewiesenVon_soll())
                    {
                        // Runs only when a current assignment exists. Nothing happens unless a
                        // rank is selected, and the new rank is stored together with the ID of the
                        // group's latest assignment.
                        if (Dienstgrad_belegt == true) // UPDATE
                        {

                            if (feld_aktuellerDienstgrad.Tag != null && lvVerfuegbare_Dienstgrade.SelectedItems.Count > 0)
                            {
                                ZenraVo.BLL.Dienstgrad dienstgrad;
                                System.Data.DataRow aktuellerDienstgrad = (DataRow)feld_aktuellerDienstgrad.Tag;
                                System.Data.DataRow neuerDG = (DataRow)lvVerfuegbare_Dienstgrade.SelectedItems[0].Tag;
                                int neuerDG_ID = Convert.ToInt32(neuerDG["ID"].ToString());
                                System.Data.DataRow _latesrDienstgrad = GlobalData.personalDB.get_DienstgradByPersonalAndDienstgradgruppe_latest(Personal, feld_Dienstgradgruppe.Wert.ID);
                                object bis = Feld_ZugewiesenBis.Wert;
                                if (MessageBox.Show("Sie möchten " + Personal.Vorname + " " + Personal.Nachname + " den Dienstgrad " +
                                    neuerDG["Bezeichnung"].ToString() + "\nzuweisen. " +
                                    "Möchten sie fortfahren ?",
                                    "Neuer Dienstgrad", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    GlobalData.personalDB.AddDienstGrad_ToPersonal(Personal,
                                        feld_Dienstgradgruppe.Wert,
                                        Convert.ToInt32(_latesrDienstgrad["ID"].ToString()), // The latest 
                                        neuerDG_ID,
                                        Convert.ToDateTime(Feld_ZugewiesenVon.Wert),
                                        bis);
                                }

                                // This question is asked whatever the answer to the first one was.
                                if (MessageBox.Show("Sollen die aktive Dienstgrade beendet werden ? ",
                                    "Neuer Dienstgrad", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    DateTime from_date = Convert.ToDateTime(Feld_ZugewiesenVon.Wert);
                                    // Active assignments end the day before the new start, so a
                                    // start on day 10 gives an end date on day 9.
                                    DateTime akt_date = from_date.AddDays(-1);

                                    DataTable Dienstgrade = GlobalData.personalDB.GetDienstgrade_Refering_to_Dienstgradgruppe(Personal.ID,Personal.Geschlecht);
                                    ZenraVo.BLL.DienstgradDictionary dienstgrade = new ZenraVo.BLL.DienstgradDictionary();
                                    // Only rows of the selected group other than the new rank are
                                    // ended. Dated rows are changed only if active today and if
                                    // the new end date is not before their start. Open rows are
                                    // always given the new end date.
                                    foreach (DataRow dr in Dienstgrade.Rows)
                                    {
                                        // Weil der neue Dienstgrad noch nicht gespeichert wurde 
                                        if (!neuerDG_ID.Equals(Convert.ToInt32(dr["ID"])) && 
                                            feld_Dienstgradgruppe.Wert.ID.Equals(dr["DienstgradgruppenID"]))
                                        {
                                            DateTime von = Convert.ToDateTime(dr["ZugewiesenVon"].ToString());
                                            if (dr["ZugewiesenBis"] != DBNull.Value)
                                            {
                                                DateTime bis_ = Convert.ToDateTime(dr["ZugewiesenBis"].ToString());
                                                if (von <= DateTime.Today && bis_ >= DateTime.Today)
                                                {
                                                    ZenraVo.BLL.Dienstgrad Yolo = GlobalData.Dienstgrade[Convert.ToInt32(dr["ID"].ToString())];
                                                    if (akt_date >= von)
                                                        dienstgrad = GlobalData.personalDB.UpdatedienstgradDatum(Personal.ID,
                                                        Yolo.DienstgradGruppenID, Yolo.ID, akt_date);
                                                }
                                            }
                                            else
                                            {
                                                ZenraVo.BLL.Dienstgrad Yolo = GlobalData.Dienstgrade[Convert.ToInt32(dr["ID"].ToString())];
                                                dienstgrad = GlobalData.personalDB.UpdatedienstgradDatum(Personal.ID,
                                                        Yolo.DienstgradGruppenID, Yolo.ID, akt_date);
                                            }
                                        }
                                    }
                                }


                                // The dialog closes with OK whatever the answers to the two
                                // questions were.
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        else // Dienstgradgruppe ist noch nicht belegt
                        {
                            // Group without an active assignment: the selected rank is added
                            // without a predecessor ID.
                            if (compareZugewiesenVonToZugewiesenVon_soll())
                            {
                                if (lvVerfuegbare_Dienstgrade.SelectedItems.Count > 0)
                                {
                                    System.Data.DataRow neuerDG = (DataRow)lvVerfuegbare_Dienstgrade.SelectedItems[0].Tag;
                                    int neuerDG_ID = Convert.ToInt32(neuerDG["ID"].ToString());

                                    GlobalData.personalDB.AddDienstGrad_ToPersonal(Personal,
                                    feld_Dienstgradgruppe.Wert,
                                    neuerDG_ID,
                                    Convert.ToDateTime(Feld_ZugewiesenVon.Wert),
                                    Feld_ZugewiesenBis.Wert);
                                    this.DialogResult = DialogResult.OK;
                                    this.Close();    
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closing a modal form without setting DialogResult leaves it as Cancel for the caller.
        /// </summary>
        private void btn_abbruch_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Dienstgrad_zuweisen_Load(object sender, EventArgs e)
        {
            // Field formatting is applied on Load, after both constructors have added and bound
            // all controls.
            GlobalData.Host.Feldformat.Format(this);
        }

        // When the values are the same with last generation 
        private void Feld_ZugewiesenBis_HasChanged(object sender, EventArgs e)
        {
            // When a reference value exists, save is enabled only if the end date's text differs
            // from it. An empty start date always disables save.
            if (aktuelles_bis_Datum != null)
            {
                if (!aktuelles_bis_Datum.ToString().Equals(Feld_ZugewiesenBis.Wert))
                {
                    btn_Speichern.Enabled = true;
                }
                else
                {
                    btn_Speichern.Enabled = false;
                }
            }
            if (Feld_ZugewiesenVon.Wert == null)
                btn_Speichern.Enabled = false;
        }

        /// <summary>
        /// The last if decides the final state, so save ends up enabled exactly when the start date
        /// has a value, whatever the comparison above set.
        /// </summary>
        private void Feld_ZugewiesenVon_HasChanged(object sender, EventArgs e)
        {
            if (aktuelles_von_Datum != null)
            {
                if (!aktuelles_von_Datum.ToString().Equals(Feld_ZugewiesenVon.Wert) && Feld_ZugewiesenVon.Wert != null)
                {
                    btn_Speichern.Enabled = true;
                }
                else
                {
                    btn_Speichern.Enabled = false;
                }
            }
            if (Feld_ZugewiesenVon.Wert != null)
                btn_Speichern.Enabled = true;
            else
                btn_Speichern.Enabled = false;
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Both date fields and the save button start disabled, the start date
        /// is marked Pflichtfeld, and the list is single-select and sorted ascending. The
        /// HasChanged and click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Feld_ZugewiesenBis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.Feld_ZugewiesenVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.label1 = new System.Windows.Forms.Label();
            this.lvVerfuegbare_Dienstgrade = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btn_abbruch = new System.Windows.Forms.Button();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.feld_aktuellerDienstgrad = new ZenraVo.CTR.HuDatenfeldDyn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Feld_ZugewiesenBis);
            this.panel1.Controls.Add(this.Feld_ZugewiesenVon);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lvVerfuegbare_Dienstgrade);
            this.panel1.Controls.Add(this.btn_abbruch);
            this.panel1.Controls.Add(this.btn_Speichern);
            this.panel1.Controls.Add(this.feld_aktuellerDienstgrad);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(413, 417);
            this.panel1.TabIndex = 1;
            // 
            // Feld_ZugewiesenBis
            // 
            this.Feld_ZugewiesenBis.Anzahl_Zeilen = 1;
            this.Feld_ZugewiesenBis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_ZugewiesenBis.AuswahlBoxSQL = null;
            this.Feld_ZugewiesenBis.AuswahlBoxSQLSpalteID = null;
            this.Feld_ZugewiesenBis.AuswahlBoxSQLSpaltenVisible = null;
            this.Feld_ZugewiesenBis.AuswahlBoxSQLSpalteVALUE = null;
            this.Feld_ZugewiesenBis.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.Feld_ZugewiesenBis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_ZugewiesenBis.Berechtigt = true;
            this.Feld_ZugewiesenBis.Bezeichnung = "Zugewiesen bis";
            this.Feld_ZugewiesenBis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_ZugewiesenBis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_ZugewiesenBis.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.Feld_ZugewiesenBis.DatenTyp = "Datetime";
            this.Feld_ZugewiesenBis.Default = null;
            this.Feld_ZugewiesenBis.Editierbar = true;
            this.Feld_ZugewiesenBis.Enabled = false;
            this.Feld_ZugewiesenBis.FeldDefinitionID = 0;
            this.Feld_ZugewiesenBis.Location = new System.Drawing.Point(17, 345);
            this.Feld_ZugewiesenBis.Maskiert = false;
            this.Feld_ZugewiesenBis.MaximaleBreite = false;
            this.Feld_ZugewiesenBis.MaxLength = 450;
            this.Feld_ZugewiesenBis.Name = "Feld_ZugewiesenBis";
            this.Feld_ZugewiesenBis.Pflichtfeld = false;
            this.Feld_ZugewiesenBis.Regel = null;
            this.Feld_ZugewiesenBis.RegelToolTip = null;
            this.Feld_ZugewiesenBis.Sichtbar = true;
            this.Feld_ZugewiesenBis.Size = new System.Drawing.Size(392, 24);
            this.Feld_ZugewiesenBis.Spaltenname = "";
            this.Feld_ZugewiesenBis.TabIndex = 9;
            this.Feld_ZugewiesenBis.Wert = null;
            this.Feld_ZugewiesenBis.WertID = null;
            this.Feld_ZugewiesenBis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_ZugewiesenBis_HasChanged);
            // 
            // Feld_ZugewiesenVon
            // 
            this.Feld_ZugewiesenVon.Anzahl_Zeilen = 1;
            this.Feld_ZugewiesenVon.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_ZugewiesenVon.AuswahlBoxSQL = null;
            this.Feld_ZugewiesenVon.AuswahlBoxSQLSpalteID = null;
            this.Feld_ZugewiesenVon.AuswahlBoxSQLSpaltenVisible = null;
            this.Feld_ZugewiesenVon.AuswahlBoxSQLSpalteVALUE = null;
            this.Feld_ZugewiesenVon.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.Feld_ZugewiesenVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_ZugewiesenVon.Berechtigt = true;
            this.Feld_ZugewiesenVon.Bezeichnung = "Zugewiesen ab";
            this.Feld_ZugewiesenVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_ZugewiesenVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_ZugewiesenVon.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.Feld_ZugewiesenVon.DatenTyp = "Datetime";
            this.Feld_ZugewiesenVon.Default = null;
            this.Feld_ZugewiesenVon.Editierbar = true;
            this.Feld_ZugewiesenVon.Enabled = false;
            this.Feld_ZugewiesenVon.FeldDefinitionID = 0;
            this.Feld_ZugewiesenVon.Location = new System.Drawing.Point(17, 315);
            this.Feld_ZugewiesenVon.Maskiert = false;
            this.Feld_ZugewiesenVon.MaximaleBreite = false;
            this.Feld_ZugewiesenVon.MaxLength = 450;
            this.Feld_ZugewiesenVon.Name = "Feld_ZugewiesenVon";
            this.Feld_ZugewiesenVon.Pflichtfeld = true;
            this.Feld_ZugewiesenVon.Regel = null;
            this.Feld_ZugewiesenVon.RegelToolTip = null;
            this.Feld_ZugewiesenVon.Sichtbar = true;
            this.Feld_ZugewiesenVon.Size = new System.Drawing.Size(392, 24);
            this.Feld_ZugewiesenVon.Spaltenname = "";
            this.Feld_ZugewiesenVon.TabIndex = 8;
            this.Feld_ZugewiesenVon.Wert = null;
            this.Feld_ZugewiesenVon.WertID = null;
            this.Feld_ZugewiesenVon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_ZugewiesenVon_HasChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Neuer Dienstgrad :";
            // 
            // lvVerfuegbare_Dienstgrade
            // 
            this.lvVerfuegbare_Dienstgrade.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvVerfuegbare_Dienstgrade.Enabled = false;
            this.lvVerfuegbare_Dienstgrade.HideSelection = false;
            this.lvVerfuegbare_Dienstgrade.Location = new System.Drawing.Point(17, 141);
            this.lvVerfuegbare_Dienstgrade.MultiSelect = false;
            this.lvVerfuegbare_Dienstgrade.Name = "lvVerfuegbare_Dienstgrade";
            this.lvVerfuegbare_Dienstgrade.Size = new System.Drawing.Size(365, 158);
            this.lvVerfuegbare_Dienstgrade.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvVerfuegbare_Dienstgrade.TabIndex = 6;
            this.lvVerfuegbare_Dienstgrade.UseCompatibleStateImageBehavior = false;
            this.lvVerfuegbare_Dienstgrade.View = System.Windows.Forms.View.Details;
            this.lvVerfuegbare_Dienstgrade.SelectedIndexChanged += new System.EventHandler(this.lvVerfuegbare_Dienstgrade_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Bezeichnung";
            this.columnHeader1.Width = 361;
            // 
            // btn_abbruch
            // 
            this.btn_abbruch.Location = new System.Drawing.Point(322, 382);
            this.btn_abbruch.Name = "btn_abbruch";
            this.btn_abbruch.Size = new System.Drawing.Size(75, 23);
            this.btn_abbruch.TabIndex = 5;
            this.btn_abbruch.Text = "Abbrechen";
            this.btn_abbruch.UseVisualStyleBackColor = true;
            this.btn_abbruch.Click += new System.EventHandler(this.btn_abbruch_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Enabled = false;
            this.btn_Speichern.Location = new System.Drawing.Point(12, 382);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(75, 23);
            this.btn_Speichern.TabIndex = 4;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // feld_aktuellerDienstgrad
            // 
            this.feld_aktuellerDienstgrad.Anzahl_Zeilen = 1;
            this.feld_aktuellerDienstgrad.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_aktuellerDienstgrad.AuswahlBoxSQL = "";
            this.feld_aktuellerDienstgrad.AuswahlBoxSQLSpalteID = "";
            this.feld_aktuellerDienstgrad.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_aktuellerDienstgrad.AuswahlBoxSQLSpalteVALUE = "";
            this.feld_aktuellerDienstgrad.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_aktuellerDienstgrad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_aktuellerDienstgrad.Berechtigt = true;
            this.feld_aktuellerDienstgrad.Bezeichnung = "aktueller Dienstgrad";
            this.feld_aktuellerDienstgrad.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_aktuellerDienstgrad.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_aktuellerDienstgrad.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feld_aktuellerDienstgrad.DatenTyp = "VARCHAR";
            this.feld_aktuellerDienstgrad.Default = null;
            this.feld_aktuellerDienstgrad.Editierbar = false;
            this.feld_aktuellerDienstgrad.FeldDefinitionID = 0;
            this.feld_aktuellerDienstgrad.Location = new System.Drawing.Point(17, 88);
            this.feld_aktuellerDienstgrad.Maskiert = false;
            this.feld_aktuellerDienstgrad.MaximaleBreite = false;
            this.feld_aktuellerDienstgrad.MaxLength = 450;
            this.feld_aktuellerDienstgrad.Name = "feld_aktuellerDienstgrad";
            this.feld_aktuellerDienstgrad.Pflichtfeld = false;
            this.feld_aktuellerDienstgrad.Regel = null;
            this.feld_aktuellerDienstgrad.RegelToolTip = null;
            this.feld_aktuellerDienstgrad.Sichtbar = true;
            this.feld_aktuellerDienstgrad.Size = new System.Drawing.Size(392, 24);
            this.feld_aktuellerDienstgrad.Spaltenname = "";
            this.feld_aktuellerDienstgrad.TabIndex = 2;
            this.feld_aktuellerDienstgrad.Wert = null;
            this.feld_aktuellerDienstgrad.WertID = null;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(413, 71);
            this.panel2.TabIndex = 1;
            // 
            // Dienstgrad_zuweisen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(413, 417);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dienstgrad_zuweisen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dienstgrad zuweisen";
            this.Load += new System.EventHandler(this.Dienstgrad_zuweisen_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
