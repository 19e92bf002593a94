/*
 * Gives the DB class its document and hazardous-substance queries. Each method builds a fresh
 * DataAccessParameterCollection and binds its arguments as typed SQL parameters. It then hands
 * either an inline SQL string or a stored procedure name to da, and returns a DataTable, a single
 * DataRow, a count or nothing. Document methods read and change the tables that link TBL_DOKUMENTE
 * to objects, inventory items and Warengruppen, including the Startbild flag that marks a start
 * image. Hazardous-substance methods read three parallel tables (ADR, NFPA, CUSTOM) by object, by
 * Standort, by both or by row ID, and toggle their EINSATZRELEVANT flag. No state is kept between
 * calls; only deleteDokument and SetObjektDokumentAsStandard catch exceptions.
 */
using ZenraVo.DAL;
using System;
using System.Linq;
using System.Data;
using GarbeRa;

namespace ZenraVo.Database
{
    public partial class DB
    {
        #region Dokumente

        /// <summary>
        /// Returns the thumbnail data of an object's start image, read from the document whose link
        /// row carries Startbild = 1. TOP 1 without ORDER BY means that if several links of the
        /// object carry the flag, the server returns any one of them. If none does, the table has
        /// zero rows, so callers must check Rows.Count before reading.
        /// </summary>
        public DataTable getObjektStartDokument(Int32 iObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT TOP 1 Thumbdaten FROM TBL_DOKUMENTE INNER JOIN TBL_OBJEKTE_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_OBJEKTE_DOKUMENTE.DokumentID WHERE (TBL_OBJEKTE_DOKUMENTE.OBJEKTID = @ID AND TBL_OBJEKTE_DOKUMENTE.Startbild = 1)";
            parameters.Add("@ID", iObjektID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Returns every column of the document joined to its object links. Because of the inner
        /// join, a document linked to two objects yields two rows. A document with no row in
        /// TBL_OBJEKTE_DOKUMENTE yields none, even though it exists in TBL_DOKUMENTE.
        /// </summary>
        public DataTable getObjektDokument(Int32 DateiID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT * FROM TBL_DOKUMENTE INNER JOIN TBL_OBJEKTE_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_OBJEKTE_DOKUMENTE.DokumentID WHERE (TBL_DOKUMENTE.ID = @ID)";
            parameters.Add("@ID", DateiID, SqlDbType.Int);

            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Overwrites the description of one document; an ID that matches no row updates zero rows
        /// and changes nothing.
        /// </summary>
        public void updateDokumentenBeschreibung(Int32 DateiID, String strBeschreibung)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_DOKUMENTE SET BESCHREIBUNG = @BESCHREIBUNG WHERE ID = @ID";
            // Bound as VarChar, so the text is sent as a non-Unicode string parameter.
            parameters.Add("@BESCHREIBUNG", strBeschreibung, SqlDbType.VarChar);
            parameters.Add("@ID", DateiID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Counts the link rows that tie the given object to the given document: 0 means not
        /// linked, 1 means linked once, and a higher value means the same pair was linked more than
        /// once.
        /// </summary>
        public Int32 getCountOnDokumenteByObjektID(Int32 ObjektID, Int32 DokumentID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "select count (ObjektID) from TBL_OBJEKTE_DOKUMENTE where ObjektID = @ObjektID and DokumentID = @DokumentID";
            parameters.Add("@ObjektID", ObjektID, SqlDbType.Int);
            parameters.Add("@DokumentID", DokumentID, SqlDbType.Int);

            // getScalar hands back the count as a string. The checks below map null and the empty
            // string to 0, and Convert.ToInt32 turns, for example, "2" into 2.
            String Count = da.getScalar(strSQL, parameters);
            if (Count != null)
            {
                if (Count.Length > 0)
                {
                    return Convert.ToInt32(Count);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Removes a document through the stored procedure hudiv_deleteDokument, passing the acting
        /// user along with object and document. Any exception is wrapped and handed to
        /// GarbeRaHandler, and the method then returns normally. The caller therefore gets no
        /// signal that the delete failed.
        /// </summary>
        public void deleteDokument(Int32 ObjektID, Int32 DateiID, Int32 BenutzerID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            try
            {
                parameters.Add("@ObjektID", ObjektID, SqlDbType.Int);
                parameters.Add("@DokumentID", DateiID, SqlDbType.Int);
                parameters.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                da.excecuteStoredProcedure("hudiv_deleteDokument", parameters);
            }
            catch (Exception ex)
            {
                // The caught exception becomes the inner exception of a GarbeRa at Critical level.
                // The procedure name, the parameter collection and the three IDs go into its Data
                // dictionary, so the handler receives the context of the failed call.
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Critical, ex);
                newEx.Data.Add("StoredProcedure", "hudiv_deleteDokument");
                newEx.Data.Add("Parameter", parameters);
                newEx.Data.Add("ObjektID", ObjektID);
                newEx.Data.Add("strDateiID", DateiID);
                newEx.Data.Add("BenutzerID", BenutzerID);

                new GarbeRaHandler().Handle(newEx);
            }
        }

        /// <summary>
        /// Deletes the row from TBL_DOKUMENTE directly with inline SQL, without object or user ID;
        /// this statement does not touch the link tables. Errors are wrapped and handled like the
        /// overload above and are not rethrown.
        /// </summary>
        public void deleteDokument(Int32 DateiID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "Delete from TBL_DOKUMENTE WHERE ID = @ID";

            try
            {
                parameters.Add("@ID", DateiID, SqlDbType.Int);

                da.sendStatement(strSQL, parameters);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Critical, ex);
                // Here the SQL text takes the place of the procedure name as context for the
                // handler.
                newEx.Data.Add("SQL", strSQL);
                newEx.Data.Add("Parameter", parameters);
                newEx.Data.Add("strDateiID", DateiID);

                new GarbeRaHandler().Handle(newEx);
            }
        }

        /// <summary>
        /// Makes one document the only start image of an inventory item. First every link of the
        /// item is reset to Startbild = 0, then only the link to iDateiID is set to 1; swapping the
        /// two statements would clear the flag just set. WarengruppenID is not used. If the
        /// document is not linked to the item, the item ends with no start image.
        /// </summary>
        public void setDokumentAsInventarBild(Int32 iInventarID, Int32 WarengruppenID, Int32 iDateiID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_INVENTAR_DOKUMENTE SET Startbild = 0 WHERE INVENTARID = @INVENTARID";
            parameters.Add("@INVENTARID", iInventarID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);

            // A new collection for the second statement, so it starts from an empty parameter set
            // rather than the one already filled for the reset.
            parameters = new DataAccessParameterCollection();

            strSQL = "UPDATE TBL_INVENTAR_DOKUMENTE SET Startbild = 1 WHERE INVENTARID = @INVENTARID AND DOKUMENTID = @DOKUMENTID";
            parameters.Add("@INVENTARID", iInventarID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Clears the flag on every link of the Warengruppe, then on every link of the inventory
        /// item iInventarID, and finally sets it on the Warengruppe link to iDateiID. After the
        /// call, that Warengruppe link carries a start image and the inventory item has none.
        /// </summary>
        public void setDokumentAsWarengruppenBild(Int32 WarengruppenID, Int32 iInventarID, Int32 iDateiID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_Warengruppen_DOKUMENTE SET Startbild = 0 WHERE WarengruppenID = @WarengruppenID";
            parameters.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);

            parameters = new DataAccessParameterCollection();
            // This step works on the inventory table, not the Warengruppen table, so a start image
            // set earlier with setDokumentAsInventarBild for that item is reset.
            strSQL = "UPDATE TBL_INVENTAR_DOKUMENTE SET Startbild = 0 WHERE INVENTARID = @INVENTARID";
            parameters.Add("@INVENTARID", iInventarID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);

            parameters = new DataAccessParameterCollection();

            // Runs last so that neither reset above can undo it.
            strSQL = "UPDATE TBL_Warengruppen_DOKUMENTE SET Startbild = 1 WHERE WarengruppenID = @WarengruppenID AND DOKUMENTID = @DOKUMENTID";
            parameters.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Sets the start-image flag on one object link without resetting the other links of the
        /// object. Calling clearDokumentObjektBild for the object first leaves at most one flagged
        /// link. Otherwise the TOP 1 in getObjektStartDokument may return any of several flagged
        /// ones.
        /// </summary>
        public void setDokumentAsObjektBild(Int32 iObjektID, Int32 iDateiID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_OBJEKTE_DOKUMENTE SET Startbild = 1 WHERE OBJEKTID = @OBJEKTID AND DOKUMENTID = @DOKUMENTID";
            parameters.Add("@OBJEKTID", iObjektID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Leaves the inventory item without a start image by resetting the flag on every one of
        /// its links.
        /// </summary>
        public void clearDokumentInventarBild(Int32 iInventarID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_INVENTAR_DOKUMENTE SET Startbild = 0 WHERE INVENTARID = @INVENTARID";
            parameters.Add("@INVENTARID", iInventarID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Same reset for every document link of one Warengruppe.
        /// </summary>
        public void clearDokumentWarengruppenBild(Int32 pWarengruppenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_WARENGRUPPEN_DOKUMENTE SET Startbild = 0 WHERE WarengruppenID = @WarengruppenID";
            parameters.Add("@WarengruppenID", pWarengruppenID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Same reset for every link of one object; pair it with setDokumentAsObjektBild to move
        /// the start image to another document.
        /// </summary>
        public void clearDokumentObjektBild(Int32 iObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_OBJEKTE_DOKUMENTE SET Startbild = 0 WHERE OBJEKTID = @OBJEKTID";
            parameters.Add("@OBJEKTID", iObjektID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Changes the Dokumentenart of a single inventory link, matched on both document and
        /// inventory ID, so the same document linked to other items keeps its own type there.
        /// </summary>
        public void updateInventarDokumentenart(Int32 InventarID, Int32 iDateiID, Int32 iDokumentenartID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_INVENTAR_DOKUMENTE SET DokumentenartID = @DOKUMENTENARTID WHERE DOKUMENTID = @DOKUMENTID AND INVENTARID = @INVENTARID";

            parameters.Add("@DOKUMENTENARTID", iDokumentenartID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);
            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Moves one object link to another Standort; the document row in TBL_DOKUMENTE is not
        /// changed.
        /// </summary>
        public void updateObjektDokument_Standort(Int32 ObjektID, Int32 iDateiID, Int32 neueStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_OBJEKTE_DOKUMENTE SET StandortID = @neueStandortID WHERE DOKUMENTID = @DOKUMENTID AND OBJEKTID = @OBJEKTID";

            parameters.Add("@neueStandortID", neueStandortID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);
            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Object counterpart of updateInventarDokumentenart: only the link matching both IDs gets
        /// the new DokumentenartID.
        /// </summary>
        public void updateObjektDokument(Int32 ObjektID, Int32 iDateiID, Int32 iDokumentenartID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_OBJEKTE_DOKUMENTE SET DokumentenartID = @DOKUMENTENARTID WHERE DOKUMENTID = @DOKUMENTID AND OBJEKTID = @OBJEKTID";

            parameters.Add("@DOKUMENTENARTID", iDokumentenartID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);
            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Passes the standard flag for one object link to hudiv_updateObjekt_Dokument and reports
        /// the outcome. It returns true when the call completes and false when it threw; in that
        /// case the error has already been wrapped and handed to GarbeRaHandler.
        /// </summary>
        public Boolean SetObjektDokumentAsStandard(Int32 pObjektId, Int32 pDokId, Boolean pIsStandardDokument)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            try
            {
                parameters.Add("@ObjektID", pObjektId, SqlDbType.Int);
                parameters.Add("@DokumentID", pDokId, SqlDbType.Int);
                // A Boolean bound as Bit: true is sent as 1, false as 0.
                parameters.Add("@IsStandardDokument", pIsStandardDokument, SqlDbType.Bit);
                da.excecuteStoredProcedure("hudiv_updateObjekt_Dokument", parameters);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Critical, ex);
                newEx.Data.Add("StoredProcedure", "hudiv_updateObjekt_Dokument");
                newEx.Data.Add("Parameter", parameters);
                newEx.Data.Add("ObjektID", pObjektId);
                newEx.Data.Add("DokumentID", pDokId);

                new GarbeRaHandler().Handle(newEx);
                return false;
            }
        }

        #endregion

        #region OBJEKT_GEFAHRSTOFFE_ADR


        /// <summary>
        /// Report variant: same rows as getGefahrstoffeADRByObjekt but without the ID, OBJEKTID and
        /// STANDORTID columns, so its rows cannot be matched back to a record for editing.
        /// </summary>
        public DataTable getGefahrstoffeADRByObjekt_forReport(Int32 pObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT BEZEICHNUNG, HINWEISE, GEFAHRGUTKLASSE, UNNUMMER, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_ADR WHERE OBJEKTID = @OBJEKTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }


        /// <summary>
        /// All ADR entries of an object, with keys and Standort. There is no ORDER BY, so PRIO is
        /// only returned as a column and does not set the row order.
        /// </summary>
        public DataTable getGefahrstoffeADRByObjekt(Int32 pObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GEFAHRGUTKLASSE, UNNUMMER, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_ADR WHERE OBJEKTID = @OBJEKTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Same as getGefahrstoffeADRByObjekt, filtered on EINSATZRELEVANT. Passing false returns
        /// only the entries not flagged, not all of them.
        /// </summary>
        public DataTable getGefahrstoffeADRByObjekt_Einsatzrelevant(Int32 pObjektID, Boolean Einsatzrelevant)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GEFAHRGUTKLASSE, UNNUMMER, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_ADR WHERE OBJEKTID = @OBJEKTID AND EINSATZRELEVANT = @EINSATZRELEVANT";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            parameters.Add("EINSATZRELEVANT", Einsatzrelevant, SqlDbType.Bit);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Returns the first row of the ID query with every column, or null when no entry has that
        /// ID, so callers must check for null before reading fields.
        /// </summary>
        public DataRow getGefahrstoffeADRByID(Int32 ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT * FROM TBL_OBJEKTE_GEFAHRSTOFFE_ADR WHERE ID = @ID";
            parameters.Add("@ID", ID, SqlDbType.Int);
            DataTable Ret = da.getDataTable(strSQL, parameters);
            if (Ret.Rows.Count > 0)
            {
                return Ret.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Entries of one object at one Standort; a row must match both values.
        /// </summary>
        public DataTable getGefahrstoffeADRByObjekt_Standort(Int32 pObjektID, Int32 pStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GEFAHRGUTKLASSE, UNNUMMER, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_ADR WHERE OBJEKTID = @OBJEKTID And StandortID = @STANDORTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            parameters.Add("@STANDORTID", pStandortID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Entries at a Standort across all objects, since no object filter is applied.
        /// </summary>
        public DataTable getGefahrstoffeADRByStandort(Int32 pStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GEFAHRGUTKLASSE, UNNUMMER, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_ADR WHERE StandortID = @STANDORTID";
            parameters.Add("@STANDORTID", pStandortID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        #endregion

        #region OBJEKT_GEFAHRSTOFFE_NFPA

        /// <summary>
        /// NFPA report variant: name, notes, the three hazard columns, BESONDEREANWEISUNGEN and
        /// PRIO, without the key columns.
        /// </summary>
        public DataTable getGefahrstoffeNFPAByObjekt_forReport(Int32 pObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT BEZEICHNUNG, HINWEISE, GESUNDHEITSGEFAHR, BRANDGEFAHR, REAKTIONSGEFAHR, BESONDEREANWEISUNGEN, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_NFPA WHERE OBJEKTID = @OBJEKTID";

            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }


        /// <summary>
        /// All NFPA entries of an object, including the three hazard ratings and the
        /// special-instructions column, in server order.
        /// </summary>
        public DataTable getGefahrstoffeNFPAByObjekt(Int32 pObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GESUNDHEITSGEFAHR, BRANDGEFAHR, REAKTIONSGEFAHR, BESONDEREANWEISUNGEN, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_NFPA WHERE OBJEKTID = @OBJEKTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Filters on EINSATZRELEVANT as the ADR variant does: true selects rows flagged 1, false
        /// selects rows flagged 0.
        /// </summary>
        public DataTable getGefahrstoffeNFPAByObjekt_Einsatzrelevant(Int32 pObjektID, Boolean Einsatzrelevant)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GESUNDHEITSGEFAHR, BRANDGEFAHR, REAKTIONSGEFAHR, BESONDEREANWEISUNGEN, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_NFPA WHERE OBJEKTID = @OBJEKTID AND EINSATZRELEVANT = @EINSATZRELEVANT";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            parameters.Add("EINSATZRELEVANT", Einsatzrelevant, SqlDbType.Bit);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// First matching row or null, as in getGefahrstoffeADRByID.
        /// </summary>
        public DataRow getGefahrstoffeNFPAByID(Int32 ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT * FROM TBL_OBJEKTE_GEFAHRSTOFFE_NFPA WHERE ID = @ID";
            parameters.Add("@ID", ID, SqlDbType.Int);
            DataTable Ret = da.getDataTable(strSQL, parameters);
            if (Ret.Rows.Count > 0)
            {
                return Ret.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Same two-value filter as the ADR version, against the NFPA table.
        /// </summary>
        public DataTable getGefahrstoffeNFPAByObjekt_Standort(Int32 pObjektID, Int32 pStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GESUNDHEITSGEFAHR, BRANDGEFAHR, REAKTIONSGEFAHR, BESONDEREANWEISUNGEN, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_NFPA WHERE OBJEKTID = @OBJEKTID And StandortID = @STANDORTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            parameters.Add("@STANDORTID", pStandortID, SqlDbType.Int);

            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// NFPA entries at a Standort for any object.
        /// </summary>
        public DataTable getGefahrstoffeNFPAByStandort(Int32 pStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, GESUNDHEITSGEFAHR, BRANDGEFAHR, REAKTIONSGEFAHR, BESONDEREANWEISUNGEN, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_NFPA WHERE StandortID = @STANDORTID";
            parameters.Add("@STANDORTID", pStandortID, SqlDbType.Int);

            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Sets or clears the EINSATZRELEVANT flag of a single NFPA entry; this is the column the
        /// _Einsatzrelevant queries filter on.
        /// </summary>
        public void update_Einsatzrelevant_OnGefahrstoff_NFPA(Int32 GefahrstoffID, Boolean Einsatzrelevant)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_OBJEKTE_GEFAHRSTOFFE_NFPA set EINSATZRELEVANT = @EINSATZRELEVANT where ID = @ID";
            parameters.Add("@ID", GefahrstoffID, SqlDbType.Int);
            parameters.Add("@EINSATZRELEVANT", Einsatzrelevant, SqlDbType.Bit);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Same flag update for one ADR entry.
        /// </summary>
        public void update_Einsatzrelevant_OnGefahrstoff_ADR(Int32 GefahrstoffID, Boolean Einsatzrelevant)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_OBJEKTE_GEFAHRSTOFFE_ADR set EINSATZRELEVANT = @EINSATZRELEVANT where ID = @ID";
            parameters.Add("@ID", GefahrstoffID, SqlDbType.Int);
            parameters.Add("@EINSATZRELEVANT", Einsatzrelevant, SqlDbType.Bit);

            da.sendStatement(strSQL, parameters);
        }

        /// <summary>
        /// Same flag update for one entry in TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM.
        /// </summary>
        public void update_Einsatzrelevant_OnGefahrstoff_COSTUM(Int32 GefahrstoffID, Boolean Einsatzrelevant)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "UPDATE TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM set EINSATZRELEVANT = @EINSATZRELEVANT where ID = @ID";
            parameters.Add("@ID", GefahrstoffID, SqlDbType.Int);
            parameters.Add("@EINSATZRELEVANT", Einsatzrelevant, SqlDbType.Bit);

            da.sendStatement(strSQL, parameters);
        }


        #endregion

        #region OBJEKT_GEFAHRSTOFFE_CUSTOM

        /// <summary>
        /// Custom entries carry no classification columns: only name, notes and PRIO are returned
        /// beside the keys.
        /// </summary>
        public DataTable getGefahrstoffeCustomByObjekt(Int32 pObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM WHERE OBJEKTID = @OBJEKTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Custom counterpart of the Einsatzrelevant queries; false returns only entries flagged 0.
        /// </summary>
        public DataTable getGefahrstoffeCustomByObjekt_Einsatzrelevant(Int32 pObjektID, Boolean Einsatzrelevant)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM WHERE OBJEKTID = @OBJEKTID AND EINSATZRELEVANT = @EINSATZRELEVANT";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            parameters.Add("@EINSATZRELEVANT", Einsatzrelevant, SqlDbType.Bit);
            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// First row or null, like the other ByID readers.
        /// </summary>
        public DataRow getGefahrstoffeCustomByID(Int32 ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT * FROM TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM WHERE ID = @ID";
            parameters.Add("@ID", ID, SqlDbType.Int);
            DataTable Ret = da.getDataTable(strSQL, parameters);
            if (Ret.Rows.Count > 0)
            {
                return Ret.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Custom entries for one object at one Standort.
        /// </summary>
        public DataTable getGefahrstoffeCustomByObjekt_Standort(Int32 pObjektID, Int32 pStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM WHERE OBJEKTID = @OBJEKTID And StandortID = @STANDORTID";
            parameters.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            parameters.Add("@STANDORTID", pStandortID, SqlDbType.Int);

            return da.getDataTable(strSQL, parameters);
        }

        /// <summary>
        /// Custom entries at a Standort for any object.
        /// </summary>
        public DataTable getGefahrstoffeCustomByStandort(Int32 pStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID, OBJEKTID, STANDORTID, BEZEICHNUNG, HINWEISE, PRIO FROM TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM WHERE StandortID = @STANDORTID";
            parameters.Add("@STANDORTID", pStandortID, SqlDbType.Int);
            return da.getDataTable(strSQL, parameters);
        }

        #endregion

        #region OBJEKT_GEFAHSTOFFE_NFPA

        /// <summary>
        /// Inserts an NFPA entry through hudiv_addGefahrstoffNFPAToObjekt. It passes the three
        /// hazard ratings, BesondereAnweisungen and PRIO as integers, plus the acting user. There
        /// is no try/catch here, so unlike deleteDokument a failing call throws straight to the
        /// caller.
        /// </summary>
        public void addGefahrstoffNFPAToObjekt(Int32 pObjektID, Int32 pStandortID, String pBezeichnung, String pHinweise, Int32 pGesundheitsgefahr, Int32 pBrandgefahr, Int32 pReaktionsgefahr, Int32 pBesondereAnweisungen, Int32 pPrio, Int32 BenutzerID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@ObjektID", pObjektID, SqlDbType.Int);
            parameters.Add("@StandortID", pStandortID, SqlDbType.Int);
            parameters.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            parameters.Add("@Hinweise", pHinweise, SqlDbType.VarChar);
            parameters.Add("@Gesundheitsgefahr", pGesundheitsgefahr, SqlDbType.Int);
            parameters.Add("@Brandgefahr", pBrandgefahr, SqlDbType.Int);
            parameters.Add("@Reaktionsgefahr", pReaktionsgefahr, SqlDbType.Int);
            parameters.Add("@BesondereAnweisungen", pBesondereAnweisungen, SqlDbType.Int);
            parameters.Add("@Prio", pPrio, SqlDbType.Int);
            parameters.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_addGefahrstoffNFPAToObjekt", parameters);
        }

        /// <summary>
        /// Same parameter set as the add method plus the row ID, passed to
        /// hudiv_updateGefahrstoffNFPAToObjekt; exceptions also reach the caller unhandled.
        /// </summary>
        public void updateGefahrstoffNFPAToObjekt(Int32 ID, Int32 pObjektID, Int32 pStandortID, String pBezeichnung, String pHinweise, Int32 pGesundheitsgefahr, Int32 pBrandgefahr, Int32 pReaktionsgefahr, Int32 pBesondereAnweisungen, Int32 pPrio, Int32 BenutzerID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            parameters.Add("@ID", ID, SqlDbType.Int);
            parameters.Add("@ObjektID", pObjektID, SqlDbType.Int);
            parameters.Add("@StandortID", pStandortID, SqlDbType.Int);
            parameters.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            parameters.Add("@Hinweise", pHinweise, SqlDbType.VarChar);
            parameters.Add("@Gesundheitsgefahr", pGesundheitsgefahr, SqlDbType.Int);
            parameters.Add("@Brandgefahr", pBrandgefahr, SqlDbType.Int);
            parameters.Add("@Reaktionsgefahr", pReaktionsgefahr, SqlDbType.Int);
            parameters.Add("@BesondereAnweisungen", pBesondereAnweisungen, SqlDbType.Int);
            parameters.Add("@Prio", pPrio, SqlDbType.Int);
            parameters.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_updateGefahrstoffNFPAToObjekt", parameters);
        }

        /// <summary>
        /// Moves one NFPA entry to another Standort by row ID alone; its ObjektID is neither
        /// checked nor changed.
        /// </summary>
        public void updateStandortAtGefahrstoffNFPA(Int32 ID, Int32 pStandortID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string strSQL = "Update TBL_OBJEKTE_GEFAHRSTOFFE_NFPA set StandortID = @StandortID where ID = @ID";
            parameters.Add("@ID", ID, SqlDbType.Int);
            parameters.Add("@StandortID", pStandortID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }

        #endregion
    }
}
