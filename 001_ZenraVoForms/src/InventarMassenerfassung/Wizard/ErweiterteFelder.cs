/*
 * Builds input controls for the fields of every mask assigned to a Warengruppe, checks them, and
 * passes them together with the earlier wizard data to the summary page. setWarengruppenFelder
 * fills WGFelder and the flow panel. Each field's HasChanged event, and activation of the page,
 * run CheckInput, which turns Next on or off. On Next, the public fields and WGFelder go to the
 * page at index 4. Back jumps straight to index 2. The public fields are set from outside the
 * class, and this page only passes them on.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    public partial class ErweiterteFelder : HuDIvWizard.InternalWizardPage
    {
        /// <summary>
        /// Holds only data-field controls (Kontakt, Script and the generic field), never Splitter
        /// headings. CheckInput walks this list, and the same list instance is handed to the
        /// summary page.
        /// </summary>
        private List<Control> WGFelder = new List<Control>();
        private InventarDB idb = null;

        /// <summary>
        /// This page does not read these values. It only copies them to Zusammenfassung in
        /// StandortAnlegen_WizardNext.
        /// </summary>
        public string Bezeichnung = null;
        public string MengeneinheitID = null;
        public InventarStatus Status = null;
        public Warengruppe Warengruppe = null;
        public Abteilung Abteilung = null;
        public Kostenstelle Kostenstelle = null;
        public Standort Standort = null;

        public List<string> Inventarnummern = new List<string>();

        public ErweiterteFelder()
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);

            this.idb = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
        }

        private void StandortAnlegen_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no fields built yet, WGFelder is empty, CheckInput returns true and Next is
            // enabled.
            if (this.CheckInput())
            {
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Next);
            }
            else
            {
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Back);
            }
        }

        private void StandortAnlegen_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            // Goes directly to fixed index 2 and marks the event cancelled, as the Back handler on
            // the Inventarnummern page does with index 0.
            this.GetWizard().SetActivePage(2);
            e.Cancel = true;
        }

        private void StandortAnlegen_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            MassenerfassungWiz wiz = (MassenerfassungWiz)this.GetWizard();
            // The cast depends on the summary page sitting at index 4. If the page order changes,
            // the cast throws InvalidCastException.
            Zusammenfassung pg = (Zusammenfassung)wiz.Pages[4];

            // Daten an Zusammenfassung übergeben
            pg.Inventarnummern = this.Inventarnummern;
            // These are reference assignments, so the summary page works on the same list and the
            // same field controls and reads their current values.
            pg.Bezeichnung = this.Bezeichnung;
            pg.MengeneinheitID = this.MengeneinheitID;
            pg.Status = this.Status;
            pg.Abteilung = this.Abteilung;
            pg.Kostenstelle = this.Kostenstelle;
            pg.Warengruppe = this.Warengruppe;
            pg.Standort = this.Standort;
            pg.WGFelder = this.WGFelder;

            this.GetWizard().SetActivePage(pg);
        }


        /// <summary>
        /// Clears both the list and the panel first, so a second call for another group does not
        /// stack controls. wg must not be null.
        /// </summary>
        public void setWarengruppenFelder(Warengruppe wg)
        {
            this.WGFelder.Clear();
            flpFelder.Controls.Clear();

            // Masks for the group are fetched once, and all mask fields are loaded once and then
            // filtered in memory per mask.
            DataTable dtMasken = GlobalData.DB.getMaskenByWarengruppe(wg.ID);

            //
            // laden der felder aller masken ins system
            //
            DataTable dtFelder = GlobalData.DB.getAllMaskenFelder();

            //
            // durchlaufen der zugeordneten masken
            //
            foreach (DataRow dr in dtMasken.Rows)
            {

                // Builds a DataTable filter expression such as "MaskenID = 7". Converting to int
                // keeps the literal numeric.
                DataRow[] drs = dtFelder.Select("MaskenID = " + Convert.ToInt32(dr["ID"]));

                //
                // eine leere datatable erstellen
                //
                DataTable dt = dtFelder.Clone();

                //
                // die dataset der tabelle hinzu fügen
                //
                foreach (DataRow d in drs)
                {
                    // ImportRow is needed because a row that belongs to dtFelder cannot be added
                    // to another table with Rows.Add. The clone supplies only the schema.
                    dt.ImportRow(d);
                }

                //
                // ist dieses nicht leer erzeugen wir einen neue maske ( member )
                //
                if (dt.Rows.Count > 0)
                {
                    // The heading is added only when the mask has at least one field, so empty
                    // masks leave no header in the panel.
                    this.flpFelder.Controls.Add(new ZenraVo.CTR.Splitter(dr["Bezeichnung"].ToString()));
                }

                //
                // durchlaufen der felder der maske
                //
                foreach (DataRow drDyn in dt.Rows)
                {
                    //
                    // ist dies ein kontakt feld?
                    //
                    if (drDyn["DatenTypCode"].ToString().Equals("Kontakt"))
                    {
                        ZenraVo.BLL.KontaktDB kdb = new ZenraVo.BLL.KontaktDB(GlobalData.DB.DAL);

                        ZenraVo.CTR.HuDatenfeldKontakt hdDyn = new ZenraVo.CTR.HuDatenfeldKontakt(GlobalData.DB.DAL);
                        hdDyn.ModulName = "ElnoNoIvInventar";
                        hdDyn.Stammdaten = kdb.GetKontakte(hdDyn.ModulName);

                        hdDyn.Bezeichnung = drDyn["Name"].ToString();

                        hdDyn.ColorControl = Color.FromArgb(0, 89, 155);
                        hdDyn.ColorPflichtfeld1 = Color.IndianRed;
                        hdDyn.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
                        hdDyn.Sichtbar = true;
                        // Berechtigt is only set to true here. Without the right it keeps whatever
                        // value the control starts with.
                        if (GlobalData.UserRights.hasObjectRight("Feld", "write",
                            drDyn["RelationID"].ToString()))
                        {
                            hdDyn.Berechtigt = true;
                        }
                        // ID is parsed through its string form. A DBNull becomes an empty string,
                        // and Convert.ToInt32 then throws FormatException.
                        hdDyn.FeldDefinitionID = Convert.ToInt32(drDyn["ID"].ToString());

                        // Every edit calls DetailsChanged, which checks all fields again.
                        hdDyn.HasChanged += new ZenraVo.CTR.HuDatenfeldKontakt.HasChangedEventHandler(this.DetailsChanged);

                        // aktuelles Hardwarset zuweisen
                        hdDyn.bindControl(null);

                        // muss neu geladen werden, da es eine neue prozessinstanz für dieses modul ist!
                        ZenraVo.BLL.KontaktDB kdb2 = new ZenraVo.BLL.KontaktDB(GlobalData.DB.DAL);
                        hdDyn.Stammdaten = kdb2.GetKontakte(hdDyn.ModulName);

                        // The control goes into WGFelder for checking and handoff, and into the
                        // panel for display.
                        this.WGFelder.Add(hdDyn);
                        this.flpFelder.Controls.Add(hdDyn);
                    } // eof Kontakt

                    //
                    // ist dies ein script feld?
                    //
                    else if (drDyn["DatenTypCode"].ToString().Equals("Script"))
                    {
                        // CheckInput does not test this type, so a script field never disables
                        // Next.
                        ZenraVo.CTR.HuDatenfeldScript hdDyn = new ZenraVo.CTR.HuDatenfeldScript(GlobalData.DB.DAL);

                        hdDyn.Skript = drDyn["Script"].ToString();
                        hdDyn.Bezeichnung = drDyn["Name"].ToString();
                        hdDyn.ColorControl = Color.FromArgb(0, 89, 155);
                        hdDyn.Sichtbar = true;
                        if (GlobalData.UserRights.hasObjectRight("Feld", "write",
                                drDyn["RelationID"].ToString()))
                        {
                            hdDyn.Berechtigt = true;
                        }
                        hdDyn.FeldDefinitionID = Convert.ToInt32(drDyn["ID"].ToString());

                        hdDyn.HasChanged += new ZenraVo.CTR.HuDatenfeldScript.HasChangedEventHandler(this.DetailsChanged);

                        // aktuelles Hardwarset zuweisen
                        hdDyn.bindControl(null);

                        // Registered like the other fields so it is handed to the summary page.
                        this.WGFelder.Add(hdDyn);
                        this.flpFelder.Controls.Add(hdDyn);
                    } // eof Script

                    else if (drDyn["DatenTypCode"].ToString().ToUpper().Equals("SPLITTER"))
                    {
                        // Matched without regard to case, unlike the exact "Kontakt" and "Script"
                        // matches. It adds only a heading and nothing to WGFelder.
                        this.flpFelder.Controls.Add(new ZenraVo.CTR.Splitter(drDyn["Name"].ToString()));
                    }
                    //
                    // sonst ist dies ein normales feld
                    //
                    else
                    {
                        // Every other type code, including VARCHAR and unknown codes, becomes a
                        // generic field, and the raw code is stored in DatenTyp.
                        ZenraVo.CTR.HuDatenfeldDyn hdDyn =
                            new ZenraVo.CTR.HuDatenfeldDyn(GlobalData.DB.DAL); ;

                        hdDyn.Bezeichnung = drDyn["Name"].ToString();
                        hdDyn.ColorControl = Color.FromArgb(0, 89, 155);
                        hdDyn.ColorPflichtfeld1 = Color.IndianRed;
                        hdDyn.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
                        // An empty pattern matches any input. An invalid pattern makes the Regex
                        // constructor throw ArgumentException, which stops the whole build.
                        hdDyn.Regel = new Regex(drDyn["Regex"].ToString());
                        hdDyn.RegelToolTip = drDyn["Hint"].ToString();
                        hdDyn.Pflichtfeld = Convert.ToBoolean(drDyn["Pflichtfeld"]);
                        hdDyn.Spaltenname = drDyn["Name"].ToString();
                        if (GlobalData.UserRights.hasObjectRight("Feld", "write",
                                drDyn["RelationID"].ToString()))
                        {
                            // Editierbar is taken from the row only when the user holds write
                            // rights. Otherwise it keeps the control's default.
                            hdDyn.Editierbar = Convert.ToBoolean(drDyn["Editierbar"]);
                            hdDyn.Berechtigt = true;
                        }
                        hdDyn.DatenTyp = drDyn["DatenTypCode"].ToString();
                        hdDyn.Sichtbar = true;
                        hdDyn.FeldDefinitionID = Convert.ToInt32(drDyn["ID"].ToString());

                        if (Convert.ToBoolean(drDyn["SelectionBox"]))
                        {
                            //
                            // ist eine selektionen id definiert?
                            //
                            hdDyn.AuswahlBoxTyp =
                                ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.ListeReadOnly;
                            // A stored selection supplies its own query and column names. If it
                            // returns null or no rows, the SQL properties stay unset.
                            if (drDyn["SelektionenID"] != System.DBNull.Value)
                            {
                                DataTable dtSel = GlobalData.DB.OBJEKTE_getSelektion(
                                       Convert.ToInt32(drDyn["SelektionenID"]));
                                if (dtSel != null)
                                {
                                    if (dtSel.Rows.Count > 0)
                                    {
                                        hdDyn.AuswahlBoxSQL = dtSel.Rows[0]["SQLStatement"].ToString();
                                        hdDyn.AuswahlBoxSQLSpalteID = dtSel.Rows[0]["ColumnNameID"].ToString();
                                        hdDyn.AuswahlBoxSQLSpalteVALUE = dtSel.Rows[0]["ColumnNameValue"].ToString();
                                        // The visible columns are split at commas without
                                        // trimming: "Name,Ort" gives ["Name","Ort"], and "Name,
                                        // Ort" keeps the leading space.
                                        hdDyn.AuswahlBoxSQLSpaltenVisible = dtSel.Rows[0]["VisibleColumnNames"].ToString().Split(new char[] { ',' });
                                    }
                                }
                            }
                            else
                            {
                                //
                                // ansonsten stellen wir ein
                                //
                                hdDyn.AuswahlBoxSQL =
                                       "select Distinct Wert from TBL_INVENTAR_DATEN where FeldDefinitionenID = " +
                                       hdDyn.FeldDefinitionID + " order by Wert";
                                // With no selection, the box lists the distinct values already
                                // stored for this field definition. For FeldDefinitionID 12 the
                                // query filters on FeldDefinitionenID = 12. The single column
                                // serves as ID, value and the only visible column.
                                hdDyn.AuswahlBoxSQLSpalteID = "Wert";
                                hdDyn.AuswahlBoxSQLSpalteVALUE = "Wert";
                                hdDyn.AuswahlBoxSQLSpaltenVisible = "Wert".Split(new char[] { ',' });
                            }
                        }
                        else
                        {
                            // wir zeigen keine auswahlbox an!
                            hdDyn.AuswahlBoxTyp =
                                ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
                        }

                        if (drDyn["DatenTypCode"].ToString().ToUpper().Equals("VARCHAR"))
                        {
                            // Only VARCHAR fields get the 5000 length limit, a row count and the
                            // width setting. The type-code comparison ignores case.
                            hdDyn.MaxLength = 5000;
                            hdDyn.Anzahl_Zeilen = Convert.ToInt32(drDyn["AnzahlZeilen"].ToString());
                            hdDyn.MaximaleBreite = Convert.ToBoolean(drDyn["maximalebreite"].ToString());
                        }

                        hdDyn.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.DetailsChanged);

                        // aktuelles Hardwarset zuweisen
                        hdDyn.bindControl(null);

                        this.WGFelder.Add(hdDyn);
                        this.flpFelder.Controls.Add(hdDyn);
                    }

                } // end foreach../
            } // eof foreach..../        
        }

        /// <summary>
        /// Shared handler for all three field types. It repeats the button logic used on
        /// activation, so Next follows every change.
        /// </summary>
        public void DetailsChanged(System.Object sender, System.EventArgs e)
        {

            if (this.CheckInput())
            {
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Next);
            }
            else
            {
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Back);
            }
        }

        /// <summary>
        /// Returns true when every generic and contact field reports IstKorrekt, stopping at the
        /// first failure. The exact type comparison skips subclasses and script fields. An empty
        /// list returns true.
        /// </summary>
        public bool CheckInput()
        {
            bool bOK = true;

            foreach (System.Windows.Forms.Control c in this.WGFelder)
            {
                //
                // ist dies ein dyn platzhalter?
                //
                if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
                {
                    ZenraVo.CTR.HuDatenfeldDyn newObj = (ZenraVo.CTR.HuDatenfeldDyn)c;

                    //
                    // prüfe auf zugelässige datenwerte
                    //
                    if (!newObj.IstKorrekt)
                    {
                        bOK = false;
                        break;
                    }
                }
                //
                // ist dies ein kontakt platzhalter?
                //
                else if (c.GetType() == typeof(ZenraVo.CTR.HuDatenfeldKontakt))
                {
                    ZenraVo.CTR.HuDatenfeldKontakt newObj = (ZenraVo.CTR.HuDatenfeldKontakt)c;

                    //
                    // prüfe auf zugelässige datenwerte
                    //
                    if (!newObj.IstKorrekt)
                    {
                        bOK = false;
                        break;
                    }
                }
            }

            return bOK;
        }
    }
}
