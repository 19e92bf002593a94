/*
 * Writes the edited work report back to the database: first the header record, then the
 * consumable-material and working-time grid rows. saveHauptbuchungen gathers the header fields
 * into a parameter collection and either updates the stored record or inserts a new one. On insert
 * it keeps the returned key in ArbeitsberichtID and in the control's Name. saveVerbrauchsmaterial
 * and saveArbeitszeiten compare a snapshot of each grid with the grid's current CSV text and call
 * update, delete or insert procedures row by row; the snapshot is kept as semicolon-separated text
 * in the grid's Tag, header line first. Both row methods read ArbeitsberichtID as @BuchungsID for
 * new rows, so a new report's header must be saved before its rows. ParameterCollection2Dictionary
 * turns a growing parameter collection into a name lookup where the last parameter per name wins,
 * so only the values each procedure needs are copied into a fresh collection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.CTR;
using GarbeRa.Component;
using ElnoNoIvContent.Contract;
using ZenraVo.DAL;
using ZenraVo.ITF;
using ZenraVo.CTR;
using ZenraVo.ICO;

using TalviTec.Contract;


namespace TalviTec.Controls
{
    public partial class ctrlDetails : WeifenLuo.WinFormsUI.Docking.DockContent, IContentNotifier
    {
        //-----------------------------------------------------------------------
        // Hauptbuchungen speichern
        //-----------------------------------------------------------------------
        private bool saveHauptbuchungen()
        {
            // Header parameters are collected here and passed as one set to a single stored
            // procedure; the update and insert branches build different parameter sets.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            // A booking type is required: without one nothing is written, an error box is shown
            // and false is returned, so the caller can tell that the save failed.
            if (HFldBuchungsart.WertID != null)
            {
                // A positive ArbeitsberichtID means the record is already stored and is updated by
                // ID; zero or less means it has not been inserted yet.
                if (ArbeitsberichtID > 0) // allready exists
                {
                    dapc.Add("@BuchungsartID", HFldBuchungsart.WertID, SqlDbType.Int);

                    dapc.Add("@GemeldetVon", HFldGemeldetVon.WertID, SqlDbType.Int);
                    dapc.Add("@GemeldetDatum", HFldGemeldetAm.Wert, SqlDbType.DateTime);

                    // In the update branch an optional field is sent only when its control is
                    // visible and holds a value; hidden or empty fields are sent without a value.
                    if (HFldDurchzufuehrenVon.Visible && Convert.ToString(HFldDurchzufuehrenVon.WertID).Length != 0)
                    {
                        // The Tag marks whether the chosen assignee is a group. With "GRUPPE" the
                        // ID goes to @DurchzufuehrenVonGruppe and the person parameter is empty;
                        // otherwise it is the reverse, so at most one of the two carries the ID.
                        if (HFldDurchzufuehrenVon.Tag != null && HFldDurchzufuehrenVon.Tag.ToString() == "GRUPPE")
                        {
                            dapc.Add("@DurchzufuehrenVon", DBNull.Value, SqlDbType.Int);
                            dapc.Add("@DurchzufuehrenVonGruppe", HFldDurchzufuehrenVon.WertID, SqlDbType.Int);
                            
                        }
                        else
                        {
                            dapc.Add("@DurchzufuehrenVon", HFldDurchzufuehrenVon.WertID, SqlDbType.Int);
                            dapc.Add("@DurchzufuehrenVonGruppe", DBNull.Value, SqlDbType.Int);
                        }
                    }
                    else
                    {
                        // No assignee chosen or control hidden: both the person and the group
                        // parameter are sent empty.
                        dapc.Add("@DurchzufuehrenVonGruppe", DBNull.Value, SqlDbType.Int);
                        dapc.Add("@DurchzufuehrenVon", null, SqlDbType.Int);
                    }

                    // Dates follow the same rule: a visible, non-empty date control sends its
                    // value, anything else sends null.
                    if (HFldDurchzufuehrenAm.Visible && Convert.ToString(HFldDurchzufuehrenAm.Wert).Length > 0)
                        dapc.Add("@DurchzufuehrenDatum", HFldDurchzufuehrenAm.Wert, SqlDbType.DateTime);
                    else
                        dapc.Add("@DurchzufuehrenDatum", null, SqlDbType.DateTime);

                    if (HFldDurchgefuehrtVon.Visible && Convert.ToString(HFldDurchgefuehrtVon.WertID).Length > 0)
                        dapc.Add("@DurchgefuehrtVon", HFldDurchgefuehrtVon.WertID, SqlDbType.Int);
                    else
                        dapc.Add("@DurchgefuehrtVon", null, SqlDbType.Int);
                    if (HFldDurchgefuehrtAm.Visible && Convert.ToString(HFldDurchgefuehrtAm.Wert).Length > 0)
                        dapc.Add("@DurchgefuehrtDatum", HFldDurchgefuehrtAm.Wert, SqlDbType.DateTime);
                    else
                        dapc.Add("@DurchgefuehrtDatum", null, SqlDbType.DateTime);

                    if (HFldAbgenommenVon.Visible &&  Convert.ToString(HFldAbgenommenVon.WertID).Length > 0)
                        dapc.Add("@AbgenommenVon", HFldAbgenommenVon.WertID, SqlDbType.Int);
                    else
                        dapc.Add("@AbgenommenVon", null, SqlDbType.Int);

                    if (HFldAbgenommenAm.Visible && Convert.ToString(HFldAbgenommenAm.Wert).Length > 0)
                        dapc.Add("@AbgenommenDatum", HFldAbgenommenAm.Wert, SqlDbType.DateTime);
                    else
                        dapc.Add("@AbgenommenDatum", null, SqlDbType.DateTime);


                    // The closing user's ID is kept in the label's Tag rather than its text; a
                    // missing Tag or a Tag with empty text sends null.
                    if (lblAbgeschlossenVon.Tag != null)
                    {
                        if (!string.IsNullOrEmpty(lblAbgeschlossenVon.Tag.ToString()))
                            dapc.Add("@AbgeschlossenVon", lblAbgeschlossenVon.Tag.ToString(), SqlDbType.Int);
                        else
                            dapc.Add("@AbgeschlossenVon", null, SqlDbType.Int);
                    }
                    else
                        dapc.Add("@AbgeschlossenVon", null, SqlDbType.Int);
                    
                    // The label shows dashes when there is no closing date. Removing them leaves
                    // an empty string, so "--" becomes "" and null is sent, while any other text
                    // is passed on as the date.
                    if (lblAbgeschlossenDatum.Text.Replace("--", "").Length > 0)
                        dapc.Add("@AbgeschlossenDatum", lblAbgeschlossenDatum.Text, SqlDbType.DateTime);
                    else
                        dapc.Add("@AbgeschlossenDatum", null, SqlDbType.DateTime);


                    // The null check on Kontakt comes first so that ID is never read from a
                    // missing contact; the ID is then sent only while the control is visible.
                    if (this.HKFirma.Kontakt != null)
                        if (HKFirma.Visible && Convert.ToString(this.HKFirma.Kontakt.ID).Length > 0)
                            dapc.Add("@FirmaID", this.HKFirma.Kontakt.ID, SqlDbType.Int);
                        else
                            dapc.Add("@FirmaID", null, SqlDbType.Int);
                    else
                        dapc.Add("@FirmaID", null, SqlDbType.Int);

                    // Booking number, type and status are text parameters, sent only when visible
                    // and non-empty.
                    if (HFldBuchungsnummer.Visible && Convert.ToString(HFldBuchungsnummer.Wert).Length > 0)
                        dapc.Add("@Buchungsnummer", HFldBuchungsnummer.Wert, SqlDbType.VarChar);
                    else
                        dapc.Add("@Buchungsnummer", null, SqlDbType.VarChar); 
                    if(HFldArt.Visible && Convert.ToString(HFldArt.Wert).Length > 0)
                        dapc.Add("@Art", HFldArt.Wert, SqlDbType.VarChar);
                    else
                        dapc.Add("@Art", null, SqlDbType.VarChar);
                    if(HFldStatus.Visible && Convert.ToString(HFldStatus.Wert).Length > 0)
                        dapc.Add("@Status", HFldStatus.Wert, SqlDbType.VarChar);
                    else
                        dapc.Add("@Status", null, SqlDbType.VarChar);
                
                    // The defect report does not depend on visibility: any non-empty text is
                    // stored, and an empty box sends null.
                    if(txtMaengelBericht.Text.Length > 0)
                        dapc.Add("@Maengelbericht", txtMaengelBericht.Text, SqlDbType.VarChar);
                    else
                        dapc.Add("@Maengelbericht", null, SqlDbType.VarChar);
                    
                    // In the update branch urgency depends only on the field's own visibility and
                    // selection, not on the fault group box.
                    if (HFldDringlichkeit.Visible && HFldDringlichkeit.WertID != null)
                        dapc.Add("@DRINGLICHKEIT", HFldDringlichkeit.WertID, SqlDbType.Int);
                    else
                        dapc.Add("@DRINGLICHKEIT", DBNull.Value, SqlDbType.Int);
                    
                    // Report status is sent only while the fault group box and the field are shown
                    // and a value is chosen; otherwise DBNull.
                    if (gbStoerungsfelder.Visible && HFldBerichtsstatus.Visible && HFldBerichtsstatus.WertID != null)
                        dapc.Add("@BERICHTSSTATUS", HFldBerichtsstatus.WertID, SqlDbType.Int);
                    else
                        dapc.Add("@BERICHTSSTATUS", DBNull.Value, SqlDbType.Int);

                    // The external reference also needs non-blank text: a value whose text is
                    // empty is sent as DBNull.
                    if (gbStoerungsfelder.Visible && hdfExterneReferenz.Wert != null)
                    {
                        if (!string.IsNullOrEmpty(hdfExterneReferenz.Wert.ToString()))
                            dapc.Add("@EXREF", hdfExterneReferenz.Wert, SqlDbType.VarChar);
                        else
                            dapc.Add("@EXREF", DBNull.Value, SqlDbType.VarChar);
                    }
                    else
                        dapc.Add("@EXREF", DBNull.Value, SqlDbType.VarChar);

                    // The billable flag is sent as a bit only when the cost group and its checkbox
                    // are visible; otherwise DBNull.
                    if (gbKostenpflicht.Visible && HFldAbrechenbar.Visible)
                        dapc.Add("@ABRECHENBAR", Convert.ToBoolean(HFldAbrechenbar.Wert), SqlDbType.Bit);
                    else
                        dapc.Add("@ABRECHENBAR", System.DBNull.Value, SqlDbType.Bit);

                    // Travel depends on the billable value: when Abrechenbar is false, @ANFAHRT is
                    // false whatever the travel checkbox holds. Example: billable off and travel
                    // on gives @ANFAHRT false.
                    if (gbKostenpflicht.Visible && HFldAnfahrt.Visible && Convert.ToBoolean(HFldAbrechenbar.Wert))
                        dapc.Add("@ANFAHRT", Convert.ToBoolean(HFldAnfahrt.Wert), SqlDbType.Bit);
                    else
                        dapc.Add("@ANFAHRT", false, SqlDbType.Bit);

                    // The comment is sent only when billable and non-blank after trimming, so a
                    // comment of only spaces counts as empty and DBNull is sent.
                    if (gbKostenpflicht.Visible && HFldKommentar.Visible && HFldKommentar.Wert != null && HFldKommentar.Wert.ToString().Trim().Length > 0 && Convert.ToBoolean(HFldAbrechenbar.Wert))
                        dapc.Add("@KOMMENTAR", HFldKommentar.Wert.ToString(), SqlDbType.VarChar);
                    else
                        dapc.Add("@KOMMENTAR", System.DBNull.Value, SqlDbType.Bit);

                    // The record key and the acting user complete the parameter set for the update
                    // procedure.
                    dapc.Add("@ID", ArbeitsberichtID, SqlDbType.Int);

                    dapc.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);

                    dal.excecuteStoredProcedure("hudiv_AB_updateHauptbuchungen", dapc);

                    // The procedure's result is not read here; reaching this point counts as
                    // success.
                    return true;
                }
                else // new
                {

                    // Insert branch: unlike the update, most fields are passed straight from their
                    // controls without visibility checks, and the creator, creation date and
                    // inventory item are added.
                    dapc.Add("@BuchungsartID", HFldBuchungsart.WertID, SqlDbType.Int);

                    // The creator ID comes from the label's Tag and the creation date from the
                    // label's text, which is passed as a DateTime parameter.
                    dapc.Add("@ErstelltVon", lblErstelltVon.Tag, SqlDbType.Int);
                    dapc.Add("@ErstelltDatum", lblErstelltDatum.Text, SqlDbType.DateTime);

                    dapc.Add("@GemeldetVon", HFldGemeldetVon.WertID, SqlDbType.Int);
                    dapc.Add("@GemeldetDatum", HFldGemeldetAm.Wert, SqlDbType.DateTime);

                    if (HFldDurchzufuehrenVon.Visible && Convert.ToString(HFldDurchzufuehrenVon.WertID).Length != 0)
                    {
                        if (HFldDurchzufuehrenVon.Tag != null && HFldDurchzufuehrenVon.Tag.ToString() == "GRUPPE")
                        {
                            dapc.Add("@DurchzufuehrenVon", DBNull.Value, SqlDbType.Int);
                            dapc.Add("@DurchzufuehrenVonGruppe", HFldDurchzufuehrenVon.WertID, SqlDbType.Int);

                        }
                        else
                        {
                            dapc.Add("@DurchzufuehrenVon", HFldDurchzufuehrenVon.WertID, SqlDbType.Int);
                            dapc.Add("@DurchzufuehrenVonGruppe", DBNull.Value, SqlDbType.Int);
                        }
                    }
                    else
                    {
                        dapc.Add("@DurchzufuehrenVonGruppe", DBNull.Value, SqlDbType.Int);
                        dapc.Add("@DurchzufuehrenVon", null, SqlDbType.Int);
                    }

                    // The planned date and the done and accepted fields are sent as they are,
                    // whatever the visibility of their controls.
                    dapc.Add("@DurchzufuehrenDatum", HFldDurchzufuehrenAm.Wert, SqlDbType.DateTime);

                    dapc.Add("@DurchgefuehrtVon", HFldDurchgefuehrtVon.WertID, SqlDbType.Int);
                    dapc.Add("@DurchgefuehrtDatum", HFldDurchgefuehrtAm.Wert, SqlDbType.DateTime);

                    dapc.Add("@AbgenommenVon", HFldAbgenommenVon.WertID, SqlDbType.Int);
                    dapc.Add("@AbgenommenDatum", HFldAbgenommenAm.Wert, SqlDbType.DateTime);

                    // Without a chosen contact the company ID is DBNull; the visibility of HKFirma
                    // is not checked on insert.
                    if (this.HKFirma.Kontakt != null)
                        dapc.Add("@FirmaID", this.HKFirma.Kontakt.ID, SqlDbType.Int);
                    else
                        dapc.Add("@FirmaID", System.DBNull.Value, SqlDbType.Int);

                    // The inventory item is sent only on insert; the update branch has no
                    // @InventarID.
                    dapc.Add("@InventarID", HFldInventarnummer4New.WertID, SqlDbType.Int);
                    dapc.Add("@Buchungsnummer", HFldBuchungsnummer.Wert, SqlDbType.VarChar);
                    dapc.Add("@Art", HFldArt.Wert, SqlDbType.VarChar);
                    dapc.Add("@Status", HFldStatus.Wert, SqlDbType.VarChar);
                    dapc.Add("@Maengelbericht", txtMaengelBericht.Text, SqlDbType.VarChar);
                    dapc.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);

                     
                    // On insert, urgency also needs the fault group box to be visible, unlike the
                    // update branch, which checks only the field.
                    if (gbStoerungsfelder.Visible && HFldDringlichkeit.Visible && HFldDringlichkeit.WertID != null)
                        dapc.Add("@DRINGLICHKEIT", HFldDringlichkeit.WertID, SqlDbType.Int);
                    else
                        dapc.Add("@DRINGLICHKEIT", DBNull.Value, SqlDbType.Int);

                    // Billable, travel and comment follow the same rules as in the update branch.
                    if (gbKostenpflicht.Visible && HFldAbrechenbar.Visible)
                        dapc.Add("@ABRECHENBAR", Convert.ToBoolean(HFldAbrechenbar.Wert), SqlDbType.Bit);
                    else
                        dapc.Add("@ABRECHENBAR", System.DBNull.Value, SqlDbType.Bit);

                    if (gbKostenpflicht.Visible && HFldAnfahrt.Visible && Convert.ToBoolean(HFldAbrechenbar.Wert))
                        dapc.Add("@ANFAHRT", Convert.ToBoolean(HFldAnfahrt.Wert), SqlDbType.Bit);
                    else
                        dapc.Add("@ANFAHRT", false, SqlDbType.Bit);

                    if (gbStoerungsfelder.Visible && HFldBerichtsstatus.Visible && HFldBerichtsstatus.WertID != null)
                        dapc.Add("@BERICHTSSTATUS", HFldBerichtsstatus.WertID, SqlDbType.Int);
                    else
                        dapc.Add("@BERICHTSSTATUS", DBNull.Value, SqlDbType.Int);

                    // Here the external reference needs the field to be visible and its value
                    // non-null, but an empty string is passed on as it is.
                    if (gbStoerungsfelder.Visible && hdfExterneReferenz.Visible && hdfExterneReferenz.Wert != null)
                        dapc.Add("@EXREF", hdfExterneReferenz.Wert, SqlDbType.VarChar);
                    else
                        dapc.Add("@EXREF", System.DBNull.Value, SqlDbType.VarChar);
                    
                    if (gbKostenpflicht.Visible && HFldKommentar.Visible && HFldKommentar.Wert != null && HFldKommentar.Wert.ToString().Trim().Length > 0 && Convert.ToBoolean(HFldAbrechenbar.Wert))
                        dapc.Add("@KOMMENTAR", HFldKommentar.Wert.ToString(), SqlDbType.VarChar);
                    else
                        dapc.Add("@KOMMENTAR", System.DBNull.Value, SqlDbType.Bit);

                                       
                    //temporäre ID's entfernen aus itemname
                    this.Name = this.Name.Remove(this.Name.Length - ArbeitsberichtID.ToString().Length);

                    // Just before this, the temporary ID was cut off the end of the control's
                    // Name: as many characters are removed as the old ID's text has. Example: Name
                    // "Bericht0" with ID 0 loses one character and becomes "Bericht".
                    try
                    {                     
                        // The procedure's return value becomes the new key, which the grid save
                        // methods then use as @BuchungsID. If the conversion or the call throws,
                        // the catch treats it as a failed insert.
                        ArbeitsberichtID = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_AB_addHauptbuchungen",dapc));
                    }
                    catch (Exception e) 
                    {
                        string ex = e.Message;
                        // On failure the old ID is appended again, which restores the Name cut
                        // before the try. ArbeitsberichtID is unchanged, so a later save tries the
                        // insert again.
                        this.Name += ArbeitsberichtID;
                        MessageBox.Show("Arbeitsbericht konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // On success the new key is appended instead, for example "Bericht" becomes
                    // "Bericht57" for key 57.
                    this.Name += ArbeitsberichtID;

                    return true;
                }
            }
            else
            {
                // Same error message and false result as a failed insert, here because no booking
                // type is chosen.
                MessageBox.Show("Arbeitsbericht konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;               
            }            
        }

        //-----------------------------------------------------------------------
        // Verbrauchsmaterial speichern
        //-----------------------------------------------------------------------
        private void saveVerbrauchsmaterial()
        {
            // This collection is reused by the update branch and by the insert loop and is
            // replaced only in the delete branch, so it keeps growing; the name lookup below takes
            // the latest value for each name.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            // The Tag holds the grid as it was loaded: the first element lists the column names,
            // and each following element is one row whose fields are separated by ';'.
            string[] oldlist = Convert.ToString(HuDlvVerbrauchsmaterial.Tag).Split('\n');
            // The appended newline leaves an empty last element, which ends the insert loop below.
            string[] newlist = (this.GetCSV(HuDlvVerbrauchsmaterial) + "\n").Split('\n');
            // Element 0 is the header in both lists, so data rows start at 1.
            int newIndex = 1;
            // Reads the column names of table AB_VERBRAUCHSMATERIAL from the system catalog; only
            // grid columns that exist there become update parameters.
            DataTable tbl = dal.getDataTable("SELECT syscolumns.name "
                + " FROM sysobjects INNER JOIN "
                + " syscolumns ON sysobjects.id = syscolumns.id "
                + " WHERE (sysobjects.name = 'AB_VERBRAUCHSMATERIAL')", dapc);
            Hashtable htMaterial = new Hashtable();
            int oldInventarID;
            int oldStandortID;
            decimal newMenge;

            // Used as a set: the keys are column names and the values stay null.
            foreach (DataRow dr in tbl.Rows)
            {
                htMaterial.Add(dr[0].ToString(), null);
            }
            
            // Old and current rows are walked in parallel, with oldIndex on the snapshot and newIndex on the
            // current list. When the leading field (the row ID) matches, the row is updated;
            // otherwise the old row is taken as removed. Any current rows left after the walk are
            // new.
            for (int oldIndex = 1; oldIndex < oldlist.GetLength(0); oldIndex++, newIndex++)
            {
                // Rows whose text is unchanged are skipped without any database call.
                if (oldlist[oldIndex] != newlist[newIndex])
                {
                    string[] csvold = this.nSplit(oldlist[oldIndex], ';');
                    string[] csvnew = this.nSplit(newlist[newIndex], ';');
                    // Changed text with the same ID means an edited row: for each column both the
                    // new value and the old value are added.
                    if (csvold[0] == csvnew[0])
                    {// updaten
                        for (int i = 0; i < csvold.GetLength(0); i++)
                        {
                            // The column name comes from the snapshot header at the same position;
                            // a missing header entry becomes "", which matches no table column and
                            // is skipped.
                            string field = this.nSplit(oldlist[0], ';')[i] ?? "";
                            if (htMaterial.Contains(field))
                            {
                                SqlDbType type;
                                // Columns whose name ends in "ID" are sent as Int; the others take
                                // the type named in the grid column's Tag.
                                if (field.EndsWith("ID"))
                                {
                                    type = SqlDbType.Int;
                                }
                                else
                                {
                                    type = dal.getTypeByName((string)HuDlvVerbrauchsmaterial.Columns[field].Tag);
                                }
                                dapc.Add("@" + field, csvnew[i], type);
                                // The old value is kept as @<field>_alt; only @Menge_alt is read,
                                // to work out the change in quantity.
                                dapc.Add("@" + field + "_alt", csvold[i], type);
                            }
                        }
                        // Only these named parameters reach the update procedure. Each name must
                        // be in the lookup, so each column must be in both the grid header and the
                        // table, or the indexer throws KeyNotFoundException.
                        DataAccessParameterCollection dapcUpdate = new DataAccessParameterCollection();
                        Dictionary<string, SqlParameter> htSQL = ParameterCollection2Dictionary(dapc);
                        dapcUpdate.Add("@ID", htSQL["@ID"].Value, htSQL["@ID"].SqlDbType);
                        dapcUpdate.Add("@InventarID", htSQL["@InventarID"].Value, htSQL["@InventarID"].SqlDbType);
                        dapcUpdate.Add("@StandortID", htSQL["@StandortID"].Value, htSQL["@StandortID"].SqlDbType);
                        dapcUpdate.Add("@Artikel", htSQL["@Artikel"].Value, htSQL["@Artikel"].SqlDbType);
                        dapcUpdate.Add("@Menge", htSQL["@Menge"].Value, htSQL["@Menge"].SqlDbType);
                        dapcUpdate.Add("@Preis", htSQL["@Preis"].Value, htSQL["@Preis"].SqlDbType);
                        dapcUpdate.Add("@Notiz", htSQL["@Notiz"].Value, htSQL["@Notiz"].SqlDbType);
                        dapcUpdate.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
                        //Mengeneinheit wird mit übernommen
                        dapcUpdate.Add("@Mengeneinheit", htSQL["@Mengeneinheit"].Value, htSQL["@Mengeneinheit"].SqlDbType);
                        dal.excecuteStoredProcedure("hudiv_AB_updateVerbrauchsmaterial", dapcUpdate);

                        // Stock is adjusted only for rows tied to both an inventory item and a
                        // location.
                        if (!htSQL["@InventarID"].Value.Equals(DBNull.Value)
                            && !htSQL["@StandortID"].Value.Equals(DBNull.Value))
                        {
                            int InventarID = Convert.ToInt32(htSQL["@InventarID"].Value);
                            int StandortID = Convert.ToInt32(htSQL["@StandortID"].Value);
                            // The amount passed on is the new quantity minus the old one, e.g. old
                            // 5 and new 8 give 3, and old 8 and new 5 give -3.
                            decimal Menge = Convert.ToDecimal(htSQL["@Menge"].Value) - Convert.ToDecimal(htSQL["@Menge_alt"].Value);
                            GlobalData.DBArbeitsberichte.ChangeMenge(InventarID, StandortID, Menge, GlobalData.CurrentUserID, this.ArbeitsberichtID);
                        }

                    }
                    else
                    {
                        // The data of the removed row is read from the snapshot, since the grid no
                        // longer holds it.
                        string[] csv = csvold;
                        // An element with fewer than two fields, such as an empty line, is not a
                        // data row and triggers no delete.
                        if (csv.Length > 1)
                        {
                            // Snapshot field positions are fixed here: field 0 is the row ID,
                            // field 1 the inventory ID, field 2 the location and field 6 the
                            // quantity.
                            int InventarID = Convert.ToInt32(csv[1]);
                            int StandortID = Convert.ToInt32(csv[2]);
                            dapc = new DataAccessParameterCollection();
                            
                            //Storno Bestand
                            if (InventarID > 0 && StandortID > 0)
                            {
                                //Verbrauchte Menge wird ausgelesen
                                decimal dMenge = Convert.ToDecimal(csv[6]);

                                // The quantity is taken as it was recorded in the snapshot, so the
                                // whole amount of the row is booked back, not a difference.
                                dapc.Add("@InventarID", InventarID, SqlDbType.Int);
                                dapc.Add("@StandortID", StandortID, SqlDbType.Int);
                                dapc.Add("@Menge", dMenge, SqlDbType.Decimal);
                                dapc.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
                                dapc.Add("@Bemerkung", "Storno Arbeitsbericht Materialverbrauch", SqlDbType.VarChar);
                                dal.excecuteStoredProcedure("hudiv_InventarErhoehung", dapc);
                            }

                            // A fresh collection, so the delete call gets only the row ID and the
                            // user.
                            dapc = new DataAccessParameterCollection();
                            dapc.Add("@ID", csv[0], SqlDbType.Int);
                            dapc.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);

                            dal.excecuteStoredProcedure("hudiv_AB_deleteVerbrauchsmaterial", dapc);
                        }
                        // Stepping newIndex back makes the same current row be compared with the next
                        // snapshot row. Deleting a row shifts every later current row up by one.
                        newIndex--;
                    }
                }
            }
            // -1 marks values not yet read; each added row sets them from its InventarID,
            // StandortID and Menge columns before the stock change.
            oldInventarID = -1;
            oldStandortID = -1;
            newMenge = -1;
            // Current rows left after the walk are inserted; the loop stops at the end of the list
            // or at the first empty element, which the appended newline supplies.
            for (; newIndex < newlist.GetLength(0) && newlist[newIndex].Length > 0; newIndex++)
            {// hinzufügen
                string[] csvnames = this.nSplit(newlist[0], ';');
                string[] csvnew = this.nSplit(newlist[newIndex], ';');

                // Column names come from the current grid's header; the loop stops at the first
                // null name.
                for (int i = 0; i < csvnames.GetLength(0) && csvnames[i] != null; i++)
                {
                    SqlDbType type;
                    if (csvnames[i].EndsWith("ID")) type = SqlDbType.Int;
                    else type = dal.getTypeByName((string)HuDlvVerbrauchsmaterial.Columns[csvnames[i]].Tag);
                    dapc.Add("@"+csvnames[i], csvnew[i], type);
                    // Names are compared trimmed and upper-cased, so "InventarID" and "
                    // inventarid" both match. The conversion throws if the field text is not a
                    // valid number.
                    if (csvnames[i].ToUpper().Trim() == "INVENTARID")
                    {
                        oldInventarID = Convert.ToInt32(csvnew[i]);
                    }
                    if (csvnames[i].ToUpper().Trim() == "STANDORTID")
                    {
                        oldStandortID = Convert.ToInt32(csvnew[i]);
                    }
                    if (csvnames[i].ToUpper().Trim() == "MENGE")
                    {
                        newMenge = Convert.ToDecimal(csvnew[i]);
                    }
                }
                // The parent key, set by saveHauptbuchungen for a new report, links the inserted
                // row to the report.
                dapc.Add("@BuchungsID", ArbeitsberichtID, SqlDbType.Int);

                // dapc still holds parameters from earlier rows. The lookup keeps the last added
                // value for each name, so the values copied here belong to this row.
                DataAccessParameterCollection dapcInsert = new DataAccessParameterCollection();
                Dictionary<string, SqlParameter> htSQL1 = this.ParameterCollection2Dictionary(dapc);
                dapcInsert.Add("@BuchungsID", htSQL1["@BuchungsID"].Value, htSQL1["@BuchungsID"].SqlDbType);
                dapcInsert.Add("@InventarID", htSQL1["@InventarID"].Value, htSQL1["@InventarID"].SqlDbType);
                dapcInsert.Add("@Artikel", htSQL1["@Artikel"].Value, htSQL1["@Artikel"].SqlDbType);
                dapcInsert.Add("@StandortID", htSQL1["@StandortID"].Value, htSQL1["@StandortID"].SqlDbType);
                dapcInsert.Add("@Menge", htSQL1["@Menge"].Value, htSQL1["@Menge"].SqlDbType);
                dapcInsert.Add("@Preis", htSQL1["@Preis"].Value, htSQL1["@Preis"].SqlDbType);
                dapcInsert.Add("@Notiz", htSQL1["@Notiz"].Value, htSQL1["@Notiz"].SqlDbType);
                dapcInsert.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
                dapcInsert.Add("@Mengeneinheit", htSQL1["@Mengeneinheit"].Value, htSQL1["@Mengeneinheit"].SqlDbType);
                
                dal.excecuteStoredProcedure("hudiv_AB_addVerbrauchsmaterial", dapcInsert);
               
                // For an added row stock changes by the full new quantity, whereas an update
                // passes only the difference.
                GlobalData.DBArbeitsberichte.ChangeMenge(oldInventarID, oldStandortID, newMenge, GlobalData.CurrentUserID, this.ArbeitsberichtID);
            }
        }

        //------------------------------------------------------------------------
        // dapc -> htSQL
        //------------------------------------------------------------------------
        private Dictionary<string, SqlParameter> ParameterCollection2Dictionary(DataAccessParameterCollection pcollection)
        {
            // Later parameters replace earlier ones with the same name, e.g. @Menge 5 from one row
            // followed by @Menge 8 from the next yields 8.
            Dictionary<string, SqlParameter> ht = new Dictionary<string, SqlParameter>();

            foreach (SqlParameter sqlp in pcollection)
            {
                if (!ht.ContainsKey(sqlp.ParameterName))
                    ht.Add(sqlp.ParameterName, sqlp);
                else
                    ht[sqlp.ParameterName] = sqlp;
            }

            return ht;
        }


        //-----------------------------------------------------------------------
        // Arbeitszeiten speichern
        //-----------------------------------------------------------------------
        private void saveArbeitszeiten()
        {
            // Uses the same snapshot-against-current comparison as for consumables, applied to the
            // working-time grid and with no stock changes.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string[] oldlist = Convert.ToString(HuDlvArbeitszeiten.Tag).Split('\n');
            // The current text of this grid comes from GetCSVForArbeitszeiten rather than GetCSV.
            string[] newlist = (GetCSVForArbeitszeiten(HuDlvArbeitszeiten) + "\n").Split('\n');
            int newIndex = 1;
            // The column names of AB_ARBEITSZEITEN decide which grid fields are sent on update.
            DataTable tbl = dal.getDataTable("SELECT syscolumns.name "
                + " FROM sysobjects INNER JOIN "
                + " syscolumns ON sysobjects.id = syscolumns.id "
                + " WHERE (sysobjects.name = 'AB_ARBEITSZEITEN')", dapc);
            Hashtable htArbeitszeiten = new Hashtable();

            foreach (DataRow dr in tbl.Rows)
            {
                htArbeitszeiten.Add(dr[0].ToString(), null);
            }

            for (int oldIndex = 1; oldIndex < oldlist.GetLength(0); oldIndex++, newIndex++)
            {
                if (oldlist[oldIndex] != newlist[newIndex])
                {
                    string[] csvold = nSplit(oldlist[oldIndex], ';');
                    string[] csvnew = nSplit(newlist[newIndex], ';');
                    // Unlike the consumables method, the collection is renewed for every changed
                    // row, so each update carries only its own row's fields.
                    dapc = new DataAccessParameterCollection();
                    if (csvold[0] == csvnew[0])
                    {// updaten
                        for (int i = 0; i < csvold.GetLength(0); i++)
                        {
                            string field = nSplit(oldlist[0], ';')[i] ?? "";
                            if (htArbeitszeiten.Contains(field))
                            {
                                SqlDbType type;
                                if (field.EndsWith("ID"))
                                {
                                    type = SqlDbType.Int;
                                }
                                else
                                {
                                    type = dal.getTypeByName((string)HuDlvArbeitszeiten.Columns[field].Tag);
                                }
                                // Only new values are sent; no old copy is kept, because nothing
                                // is computed from the change.
                                dapc.Add("@" + field, csvnew[i], type);
                            }
                        }

                        // All matched fields go to the update procedure as they are, rather than
                        // being copied into a fixed set as for consumables.
                        dapc.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
                        dal.excecuteStoredProcedure("hudiv_AB_updateArbeitszeiten", dapc);
                    }
                    else
                    {
                        string[] csv = csvold;
                        if (csv.Length > 1)
                        {
                            // The delete needs only the row ID, taken from the snapshot's first
                            // field.
                            dapc.Add("@ID", csv[0], SqlDbType.Int);
                            dapc.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);

                            dal.excecuteStoredProcedure("hudiv_AB_deleteArbeitszeiten", dapc);
                            // As with consumables, newIndex steps back after a delete, so the current row
                            // is compared again with the next snapshot row.
                            newIndex--;
                        }
                        else
                            newIndex--;

                    }
                }
            }
            // Remaining current rows are new and are inserted under the report's key.
            for (; newIndex < newlist.GetLength(0) && newlist[newIndex].Length > 0; newIndex++)
            {// hinzufügen
                string[] csvnames = this.nSplit(newlist[0], ';');
                string[] csvnew = this.nSplit(newlist[newIndex], ';');

                // Every header column is added, typed by the "ID" suffix rule or by the grid
                // column's Tag.
                for (int i = 0; i < csvnames.GetLength(0) && csvnames[i] != null; i++)
                {
                    SqlDbType type;
                    if (csvnames[i].EndsWith("ID")) type = SqlDbType.Int;
                    else type = dal.getTypeByName((string)HuDlvArbeitszeiten.Columns[csvnames[i]].Tag);
                    dapc.Add("@" + csvnames[i], csvnew[i], type);
                }

                dapc.Add("@BuchungsID", ArbeitsberichtID, SqlDbType.Int);
                dapc.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);

                // dapc may still hold parameters from the last changed row or from earlier
                // inserts; the lookup keeps the newest value per name, so this row's values are
                // copied.
                DataAccessParameterCollection dapcInsert = new DataAccessParameterCollection();
                Dictionary<string, SqlParameter> htSQL1 = ParameterCollection2Dictionary(dapc);
                // Each of these names must be a header column of the grid or one added just above,
                // or the indexer throws KeyNotFoundException.
                dapcInsert.Add("@BuchungsID", htSQL1["@BuchungsID"].Value, htSQL1["@BuchungsID"].SqlDbType);
                dapcInsert.Add("@Beschreibung", htSQL1["@Beschreibung"].Value, htSQL1["@Beschreibung"].SqlDbType);
                dapcInsert.Add("@Start", htSQL1["@Start"].Value, htSQL1["@Start"].SqlDbType);
                dapcInsert.Add("@Ende", htSQL1["@Ende"].Value, htSQL1["@Ende"].SqlDbType);
                dapcInsert.Add("@Zeit", htSQL1["@Zeit"].Value, htSQL1["@Zeit"].SqlDbType);
                dapcInsert.Add("@Preis", htSQL1["@Preis"].Value, htSQL1["@Preis"].SqlDbType);
                dapcInsert.Add("@Notiz", htSQL1["@Notiz"].Value, htSQL1["@Notiz"].SqlDbType);
                dapcInsert.Add("@AusgefuehrtVon", htSQL1["@AusgefuehrtVon"].Value, htSQL1["@AusgefuehrtVon"].SqlDbType);
                dapcInsert.Add("@BenutzerID", host.BenutzerID, SqlDbType.Int);
                int rkk = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_AB_addArbeitszeiten", dapcInsert));
            }
        }
    }
}
