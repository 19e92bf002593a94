/*
 * Provides the data-access calls of PersonalDB for four areas: ordered links between personnel
 * groups and dynamic lists, the personnel photo, personnel documents and document groups, and the
 * ranks and report data of one person. Each method builds a fresh DataAccessParameterCollection,
 * adds typed parameters and hands either an SQL text or a stored-procedure name to the shared dal
 * object. Only the five group/list methods catch exceptions: they report them through
 * GarbeRaHandler and return false or null, while every other method lets exceptions reach the
 * caller. get_PersonalDataset_forReport combines several of the other methods into one DataSet
 * with related tables for a report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using ZenraVo.DAL;
using ZenraVo.BLL.Properties;
using GarbeRa;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        #region private deklarationen
        #endregion

        #region Funktionen TBL_Personalgruppen + TBL_DYNLISTEN
        /// <summary>
        /// Links a dynamic list to a personnel group at position pReihenfolge by inserting one row.
        /// No check for an existing pair is made here. Returns true once the statement ran; any
        /// exception is reported as Critical with the SQL, parameters and all three IDs, and false
        /// is returned.
        /// </summary>
        public bool addDynListenToPersonalgruppe(int pPersonalgruppeID, int pDynListenID, int pReihenfolge)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "Insert into " +
                            "  dbo.TBL_PERSONALGRUPPEN_DYNLISTEN (PersonalGruppenID, DynlistenID, Reihenfolge) " +
                            "VALUES (@PERSONALGRUPPEID,@DYNLISTENID, @REIHENFOLGE)";
            try
            {
                dapc.Add("@PERSONALGRUPPEID", pPersonalgruppeID, SqlDbType.Int);
                dapc.Add("@DYNLISTENID", pDynListenID, SqlDbType.Int);
                dapc.Add("@REIHENFOLGE", pReihenfolge, SqlDbType.Int);

                dal.sendStatement(strSQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is wrapped with its message and extra Data entries, so the handler
                // receives the statement and the values that failed.
                GarbeRa.GarbeRa h = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Critical, ex);
                h.Data.Add("SQL", strSQL);
                h.Data.Add("Parameter", dapc);
                h.Data.Add("MaskenID", pDynListenID);
                h.Data.Add("Reihenfolge", pReihenfolge);
                h.Data.Add("PersonalgruppeID", pPersonalgruppeID);

                GarbeRa.GarbeRaHandler ehandler = new GarbeRa.GarbeRaHandler();
                ehandler.Handle(h);
                return false;
            }
        }

        /// <summary>
        /// Removes every row linking this group and list; positions of the remaining lists are not
        /// renumbered, which leaves gaps that the neighbour lookups below must tolerate. Returns
        /// false after reporting any exception.
        /// </summary>
        public bool deleteDynListenFromPersonalgruppe(int pPersonalgruppeID, int pDynListenID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "Delete from dbo.TBL_PERSONALGRUPPEN_DYNLISTEN where PersonalgruppenID = @PERSONALGRUPPENID and DynlistenID = @DYNLISTENID";
            try
            {
                dapc.Add("@PERSONALGRUPPENID", pPersonalgruppeID, SqlDbType.Int);
                dapc.Add("@DYNLISTENID", pDynListenID, SqlDbType.Int);
                dal.sendStatement(strSQL, dapc);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa h = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Critical, ex);
                h.Data.Add("SQL", strSQL);
                h.Data.Add("Parameter", dapc);
                h.Data.Add("MaskenID", pDynListenID);
                h.Data.Add("PersonalgruppeID", pPersonalgruppeID);
                GarbeRa.GarbeRaHandler ehandler = new GarbeRa.GarbeRaHandler();
                ehandler.Handle(h);
                return false;
            }
        }

        /// <summary>
        /// Sets the position of one group/list link and touches no other row, so swapping two lists
        /// takes two calls, typically using the rows returned by the neighbour lookups. Failures
        /// are only reported and not signalled to the caller, because the method returns void.
        /// </summary>
        public void alterReihenfolgeOnPersonalgruppe_DynListen(int pPersonalgruppeID, int pDynListenID, int pNeueReihenfolge)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "Update  dbo.TBL_PERSONALGRUPPEN_DYNLISTEN " +
                            "set Reihenfolge = @REIHENFOLGE " +
                            "WHERE PersonalgruppenID = @PERSONALGRUPPEID AND   DynlistenID = @DynlistenID";
            try
            {
                dapc.Add("@PERSONALGRUPPEID", pPersonalgruppeID, SqlDbType.Int);
                dapc.Add("@DynlistenID", pDynListenID, SqlDbType.Int);
                dapc.Add("@REIHENFOLGE", pNeueReihenfolge, SqlDbType.Int);

                dal.sendStatement(strSQL, dapc);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa h = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Critical, ex);
                h.Data.Add("SQL", strSQL);
                h.Data.Add("Parameter", dapc);
                h.Data.Add("PersonalgruppeID", pPersonalgruppeID);
                h.Data.Add("DynlistenID", pDynListenID);
                h.Data.Add("neueReihenfolge", pNeueReihenfolge);

                GarbeRa.GarbeRaHandler ehandler = new GarbeRa.GarbeRaHandler();
                ehandler.Handle(h);
            }
        }

        /// <summary>
        /// Finds the link whose position is exactly one lower than aktuelleReihenfolge within the
        /// group. Returns the first matching row, or null when there is none or when an error was
        /// reported.
        /// </summary>
        public DataRow getNiedrigereReihenfolgeOnDynListen_Personalgruppen(int pPersonalgruppeID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "Select * from " +
                            " dbo.TBL_PERSONALGRUPPEN_DYNLISTEN " +
                            "WHERE " +
                            " PersonalgruppenID = @PERSONALGRUPPEID " +
                            "AND Reihenfolge = @VORHERIGEREIHENFOLGE";

            try
            {
                dapc.Add("@PERSONALGRUPPEID", pPersonalgruppeID, SqlDbType.Int);
                // The lookup value is derived here; for example, aktuelleReihenfolge 3 searches
                // for Reihenfolge 2. With a gap, such as positions 1, 2, 4, a current value of 4
                // finds nothing.
                dapc.Add("@VORHERIGEREIHENFOLGE", aktuelleReihenfolge - 1, SqlDbType.Int);
                DataTable ds = dal.getDataTable(strSQL, dapc);

                // Es kann sein, dass die Reihenfolge in TBL_PERSONALGRUPPEN_DYNLISTEN 
                // nicht in Ordnung ist -z.B. es fehlt eine Dynaliste dazwischen, und bei der 
                // letzten Dynaliste ist die Reihenfolge Wert 6 . Darum müssen wir prüfen, 
                // ob auch wirklich ein Datensatz gefunden wurde. Wenn kein Satz gefunden 
                // wurde, wird null zurückgegeben.
                if (ds.Rows.Count > 0)
                {
                    DataRow dr = ds.Rows[0];
                    return dr;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Lookup failures are reported at Warning level, unlike the Critical level used by
                // the write methods above.
                GarbeRa.GarbeRa h = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                h.Data.Add("SQL", strSQL);
                h.Data.Add("Parameter", dapc);
                h.Data.Add("PersonalgruppeID", pPersonalgruppeID);
                h.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                GarbeRa.GarbeRaHandler ehandler = new GarbeRa.GarbeRaHandler();
                ehandler.Handle(h);
                return null;
            }
        }

        /// <summary>
        /// Finds the link one position higher, for example current 5 searches 6. Unlike the lower
        /// lookup there is no row-count check, so an empty result makes Rows[0] throw; that
        /// exception lands in the catch, is reported as a Warning and yields null as well.
        /// </summary>
        public DataRow getHoehereReihenfolgeOnDyListen_Personalgruppen(int pPersonalgruppenID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "Select * " +
                            "from  dbo.TBL_PERSONALGRUPPEN_DYNLISTEN " +
                            "WHERE " +
                            "PersonalgruppenID = @PERSONALGRUPPEID " +
                            "AND Reihenfolge = @NAECHSTEREIHENFOLGE";
            try
            {

                dapc.Add("@PERSONALGRUPPEID", pPersonalgruppenID, SqlDbType.Int);
                dapc.Add("@NAECHSTEREIHENFOLGE", aktuelleReihenfolge + 1, SqlDbType.Int);
                DataRow dr = dal.getDataTable(strSQL, dapc).Rows[0];
                return dr;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa h = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                h.Data.Add("SQL", strSQL);
                h.Data.Add("Parameter", dapc);
                h.Data.Add("PersonalGruppenID", pPersonalgruppenID);
                h.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                GarbeRa.GarbeRaHandler ehandler = new GarbeRa.GarbeRaHandler();
                ehandler.Handle(h);
                return null;
            }
        }

        #endregion

        #region Funktionen pTBL_PERSONAL_BILD

        /// <summary>
        /// Stores a personnel photo through the stored procedure hudiv_addPersonal_Bild, passing
        /// the person's ID, the raw file bytes and an optional PNG thumbnail. It returns true
        /// whenever it completes; file, image and database errors propagate to the caller.
        /// </summary>
        public bool insertPersonalBild(int pPersonalID, string strDateiName, string strDateiPfad, System.Drawing.Bitmap bmpThump)
        {

            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            dapc.Add("@PersonalID", pPersonalID, SqlDbType.Int);

            // The file at strDateiPfad must exist and be readable, and it is read into memory in
            // full, so the byte array is as large as the file.
            System.IO.FileStream fs = new System.IO.FileStream(strDateiPfad, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] bin = new byte[fs.Length];

            fs.Read(bin, 0, bin.Length);
            fs.Close();

            // Berechnen der Dateigröße in byte oder KB MB, GB je nach Wert
            long lngDateiGroesse = bin.Length;
            string strDateiGroesse = "";
            // The thresholds pick the largest unit that is at least 1. For example, 1536 bytes
            // gives 1536 / 1024 = 1.5, formatted as "1.50 KB", and 5242880 bytes gives "5.00 MB",
            // with the decimal separator taken from the current culture.
            if (lngDateiGroesse >= 1024 * 1024 * 1024)
                strDateiGroesse = string.Format("{0:########0.00} GB", ((double)lngDateiGroesse / 1073741824.0));
            else if (lngDateiGroesse >= 1024 * 1024)
                strDateiGroesse = string.Format("{0:####0.00} MB", ((double)lngDateiGroesse / 1048576.0));
            else if (lngDateiGroesse >= 1024)
                strDateiGroesse = string.Format("{0:####0.00} KB", ((double)lngDateiGroesse / 1024.0));
            else
                strDateiGroesse = string.Format("{0} bytes", lngDateiGroesse);

            dapc.Add("@Daten", bin, SqlDbType.Image);

            if (bmpThump != null)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                bmpThump.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                Byte[] bThump = ms.GetBuffer();
                // The thumbnail bitmap is disposed here, so the caller must not use bmpThump after
                // this call. A null thumbnail is sent as DBNull instead.
                bmpThump.Dispose();
                ms.Close();
                //Setzen der Parameter
                dapc.Add("@Thumbdaten", bThump, SqlDbType.Image);
            }
            else
            {
                //Setzen der Parameter
                dapc.Add("@Thumbdaten", DBNull.Value, SqlDbType.Image);
            }

            //Stored Procedure an Datenbank senden

            dal.excecuteStoredProcedure("hudiv_addPersonal_Bild", dapc);

            return true;
        }

        /// <summary>
        /// Clears both the Bild and ThumbDaten columns of the person's TBL_PERSONAL row in one
        /// update. Returns true unless ExecuteNonQuery throws; an unknown ID simply updates
        /// nothing.
        /// </summary>
        public bool deletePersonalBild(int pPersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "UPDATE TBL_PERSONAL SET Bild = null, ThumbDaten = null where ID = @PersonalID";

            dapc.Add("@PersonalID", pPersonalID, SqlDbType.Int);


            dal.ExecuteNonQuery(strSQL, dapc);

            return true;
        }

        #endregion

        #region Funktionen pTBL_PERSONAL_DOKUMENTE

        /// <summary>
        /// Lists all documents linked to one person, together with their group name. Because both
        /// joins are inner joins, documents whose DokumentengruppenID matches no group are left
        /// out. The result includes the Daten column, so stored file contents are loaded as well.
        /// </summary>
        public DataTable getPersonalDokumente(int PersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSql = "SELECT pTBL_DOKUMENTE.ID, pTBL_DOKUMENTE.Name, pTBL_DOKUMENTE.Beschreibung, " +
                            "pTBL_DOKUMENTE.Daten, pTBL_DOKUMENTE.Referenz, dbo.pTBL_DOKUMENTE.Groesse, dbo.pTBL_DOKUMENTE.Thumbdaten, " +
                            "dbo.pTBL_DOKUMENTE.DokumentengruppenID, dbo.pTBL_DOKUMENTGRUPPEN.Dokumentgruppe " +
                            "FROM pTBL_PERSONAL_DOKUMENTE INNER JOIN pTBL_DOKUMENTE ON pTBL_PERSONAL_DOKUMENTE.DokumentenID = pTBL_DOKUMENTE.ID " +
                            "INNER JOIN pTBL_DOKUMENTGRUPPEN ON pTBL_DOKUMENTE.DokumentengruppenID = pTBL_DOKUMENTGRUPPEN.ID " +
                            "WHERE (pTBL_PERSONAL_DOKUMENTE.PersonalID = @PersonalID)";

            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);

            return dal.getDataTable(strSql, dapc);
        }

        /// <summary>
        /// Returns every document group with its name and ID, in no particular order, and uses an
        /// empty parameter collection because the query takes no parameters.
        /// </summary>
        public DataTable getDokumentgruppen()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSql = "SELECT Dokumentgruppe, ID FROM pTBL_DOKUMENTGRUPPEN";

            DataTable dt = dal.getDataTable(strSql, dapc);
            return dt;
        }

        /// <summary>
        /// Deletes a document group by ID without checking whether documents still reference it;
        /// Check_Dokumentengruppe_OnUse answers that question.
        /// </summary>
        public void DeleteDokumentGruppe(int DokumentgruppenID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSql = "Delete from pTBL_DOKUMENTGRUPPEN where ID = @ID";
            dapc.Add("@ID", DokumentgruppenID, SqlDbType.Int);

            dal.sendStatement(strSql, dapc);
        }

        /// <summary>
        /// Reports whether at least one document still belongs to the group, by counting
        /// pTBL_DOKUMENTE rows with that DokumentengruppenID.
        /// </summary>
        public bool Check_Dokumentengruppe_OnUse(int DokumentgruppenID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSQL = "Select count (*) from pTBL_DOKUMENTE where DokumentengruppenID = @ID";

            dapc.Add("@ID", DokumentgruppenID, SqlDbType.Int);

            string strResult = dal.getScalar(strSQL, dapc);
            // getScalar returns the count as a string; a null or empty result counts as not in
            // use, and otherwise a count of 0 gives false and 1 or more gives true.
            if (strResult != null && strResult.Length > 0)
            {
                int iWert = Convert.ToInt32(strResult);

                if (iWert > 0)
                    return true;

                else
                    return false;
            }

            else
            {
                return false;
            }

        }

        /// <summary>
        /// Loads a single document by its ID, including its contents and thumbnail, without the
        /// group-name join used by getPersonalDokumente. The result is empty when the ID does not
        /// exist.
        /// </summary>
        public DataTable getPersonalDokument(int DateiID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSql = "SELECT  ID, Name, Beschreibung,  " +
                            "Daten, Groesse, Referenz, Thumbdaten, DokumentengruppenID " +
                            "FROM pTBL_DOKUMENTE WHERE (pTBL_DOKUMENTE.ID = @ID)";


            dapc.Add("@ID", DateiID, SqlDbType.Int);

            return dal.getDataTable(strSql, dapc);
        }

        /// <summary>
        /// Replaces the description text of one document by ID.
        /// </summary>
        public void updateDokumentenBeschreibung(int DateiID, string strBeschreibung)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSql = "UPDATE pTBL_DOKUMENTE SET BESCHREIBUNG = @BESCHREIBUNG WHERE ID = @ID";
            dapc.Add("@BESCHREIBUNG", strBeschreibung, SqlDbType.VarChar);
            dapc.Add("@ID", DateiID, SqlDbType.Int);

            dal.sendStatement(strSql, dapc);
        }

        /// <summary>
        /// Moves one document into another document group by setting its DokumentengruppenID; the
        /// two IDs are passed in the reverse order of the SQL text.
        /// </summary>
        public void updatePersonalDokument_Dokumentenart(int iDateiID, int iDokumentenartID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSQL = "UPDATE pTBL_DOKUMENTE SET DokumentengruppenID = @DokumentengruppenID WHERE ID = @DOKUMENTID";
            dapc.Add("@DokumentengruppenID", iDokumentenartID, SqlDbType.Int);
            dapc.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);
            dal.sendStatement(strSQL, dapc);
        }

        public bool insertPersonalDokument_Ref(int PersonalID, string strBeschreibung, int DokumentengruppenID, string strDateiName, string strDateiPfad, System.Drawing.Bitmap bmpThump, int pBenutzerID)
        {

            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);

            dapc.Add("@Name", strDateiName, SqlDbType.VarChar);
            dapc.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);

            dapc.Add("@DokumentengruppenID", DokumentengruppenID, SqlDbType.Int);
            dapc.Add("@PFAD", strDateiPfad, SqlDbType.VarChar);


            if (bmpThump != null)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                bmpThump.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                Byte[] bThump = ms.GetBuffer();
                bmpThump.Dispose();
                ms.Close();
                //Setzen der Parameter
                dapc.Add("@Thumbdaten", bThump, SqlDbType.Image);
            }
            else
            {
                //Setzen der Parameter
                dapc.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
            }

            dapc.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

            string strSQL = "hudiv_addPersonal_Dokument_REF";

            dal.excecuteStoredProcedure(strSQL, dapc);

            return true;
        }

        /// <summary>
        /// Stores a document with its full contents through hudiv_addPersonal_Dokument, along with
        /// a human-readable size string, an optional GIF thumbnail and the acting user's ID. The
        /// file must exist at strDateiPfad, and bmpThump is disposed after use. The method returns
        /// true on completion; errors propagate.
        /// </summary>
        public bool insertPersonalDokument(int PersonalID, string strBeschreibung, int DokumentengruppenID, string strDateiName, string strDateiPfad, System.Drawing.Bitmap bmpThump, int pBenutzerID)
        {

            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);

            dapc.Add("@Name", strDateiName, SqlDbType.VarChar);
            dapc.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
            dapc.Add("@DokumentengruppenID", DokumentengruppenID, SqlDbType.Int);


            System.IO.FileStream fs = new System.IO.FileStream(strDateiPfad, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] bin = new byte[fs.Length];

            fs.Read(bin, 0, bin.Length);
            fs.Close();

            // Berechnen der Dateigröße in byte oder KB MB, GB je nach Wert
            long lngDateiGroesse = bin.Length;
            string strDateiGroesse = "";
            // Same unit selection as for photos; for example, 2048 bytes becomes "2.00 KB", and
            // this string is what the procedure receives as @Groesse.
            if (lngDateiGroesse >= 1024 * 1024 * 1024)
                strDateiGroesse = string.Format("{0:########0.00} GB", ((double)lngDateiGroesse / 1073741824.0));
            else if (lngDateiGroesse >= 1024 * 1024)
                strDateiGroesse = string.Format("{0:####0.00} MB", ((double)lngDateiGroesse / 1048576.0));
            else if (lngDateiGroesse >= 1024)
                strDateiGroesse = string.Format("{0:####0.00} KB", ((double)lngDateiGroesse / 1024.0));
            else
                strDateiGroesse = string.Format("{0} bytes", lngDateiGroesse);


            dapc.Add("@Daten", bin, SqlDbType.Image);
            dapc.Add("@Groesse", strDateiGroesse, SqlDbType.VarChar);

            if (bmpThump != null)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                bmpThump.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                Byte[] bThump = ms.GetBuffer();
                bmpThump.Dispose();
                ms.Close();
                //Setzen der Parameter
                dapc.Add("@Thumbdaten", bThump, SqlDbType.Image);
            }
            else
            {
                //Setzen der Parameter
                dapc.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
            }

            dapc.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

            string strSQL = "hudiv_addPersonal_Dokument";

            dal.excecuteStoredProcedure(strSQL, dapc);

            return true;
        }

        /// <summary>
        /// Removes a person's document through the stored procedure hudiv_deletePersonal_Dokument,
        /// which also receives the acting user's ID.
        /// </summary>
        public void DeletePersonalDokument(int DokumentID, int PersonalID, int BenutzerID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSQL = "hudiv_deletePersonal_Dokument";

            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);
            dapc.Add("@DokumentID", DokumentID, SqlDbType.Int);
            dapc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            dal.excecuteStoredProcedure(strSQL, dapc);
        }

        #endregion

        /// <summary>
        /// Returns every rank assignment of the person, past and present, with its validity range.
        /// For the current ranks only, use getDienstgrade_Aktuell_forPersonal.
        /// </summary>
        public DataTable getDienstgrade_forPersonal(int PersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string strSQL = " SELECT     PersonalID, DienstgradID, DienstgradGruppenID, ZugewiesenVon, ZugewiesenBis " +
                            " FROM dbo.pTBL_PERSONAL_DIENSTGRADE " +
                            " WHERE (PersonalID = @PERSONALID)";

            dapc.Add("@PERSONALID", PersonalID, SqlDbType.Int);

            return dal.getDataTable(strSQL, dapc);

        }

        /// <summary>
        /// Builds a dictionary of the person's current ranks, keyed by rank ID, and loads each rank
        /// object through GetDienstgrad.
        /// </summary>
        public DienstgradDictionary getDienstgrade_Aktuell_forPersonal(int PersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            // Because AND binds tighter than OR, a row matches when it started on or before today
            // and has no end date, or when its end date is today or later; the second branch does
            // not check the start date.
            string strSQL = "SELECT pTBL_DIENSTGRADE.ID " +
                            "FROM pTBL_PERSONAL_DIENSTGRADE INNER JOIN pTBL_DIENSTGRADE ON pTBL_PERSONAL_DIENSTGRADE.DienstgradID = pTBL_DIENSTGRADE.ID " +
                            "WHERE (pTBL_PERSONAL_DIENSTGRADE.ZugewiesenVon <= @Heute) AND (pTBL_PERSONAL_DIENSTGRADE.ZugewiesenBis IS NULL) AND (pTBL_PERSONAL_DIENSTGRADE.PersonalID = @PERSONALID) " +
                            "OR (pTBL_PERSONAL_DIENSTGRADE.ZugewiesenBis >= @HEUTE)AND (dbo.pTBL_PERSONAL_DIENSTGRADE.PersonalID =@PERSONALID)";

            dapc.Add("@HEUTE", DateTime.Today, SqlDbType.DateTime);
            dapc.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            DataTable DienstgradTable = dal.getDataTable(strSQL, dapc);

            DienstgradDictionary dgDict = new DienstgradDictionary();
            foreach (DataRow dr in DienstgradTable.Rows)
            {
                int DienstgradID = Convert.ToInt32(dr["ID"]);
                Dienstgrad dienstgrad = GetDienstgrad(DienstgradID);
                dgDict.Add(dienstgrad.ID, dienstgrad);
            }
            return dgDict;
        }

        /// <summary>
        /// Assembles the report DataSet for one person. It contains a single-row pTBL_PERSONAL
        /// table with formatted dates, status text, picture and current ranks; the masks visible
        /// for the person as TBL_MASKEN; the additional field values of those masks as
        /// pTBL_Zusatzangaben, linked to the masks by a relation; and the person's inventory as
        /// TBL_INVENTAR_PERSONAL.
        /// </summary>
        public DataSet get_PersonalDataset_forReport(int PersonalID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            DataSet dmpData = new DataSet();
			// The date columns are aliased with a _Datetime suffix so that string columns with the
			// plain names can be added and filled later, after which the originals are removed.
			string strSQL = "SELECT Personalnummer, Anrede, Vorname, Nachname, Geschlecht, Geburtsdatum as Geburtsdatum_Datetime, " +
                            "Geburtsort, Familienstand, Eintrittsdatum as Eintrittsdatum_Datetime, Austrittsdatum as Austrittsdatum_Datetime" +
                            " ,Status as StatusID FROM TBL_PERSONAL where ID = @PersonalID";
            dapc.Add("@PersonalID", PersonalID, SqlDbType.Int);

            // The person must exist, because the steps below read Rows[0] and throw if this table
            // is empty.
            DataTable FunctionsData = dal.getDataTable(strSQL, dapc);

            //Hinzufügen der ZSATZspalten
            FunctionsData.Columns.Add("Status");

            //Den Geburtsdatetime ins andere Format konvertieren
            DataColumn dc = new DataColumn("Bild", System.Type.GetType("System.Byte[]"));
            DataColumn dc2 = new DataColumn("Barcode", System.Type.GetType("System.Byte[]"));
            FunctionsData.Columns.Add(dc);
            FunctionsData.Columns.Add(dc2);
            FunctionsData.Columns.Add("Geburtsdatum");

            //lese Rückgabezeile
            DataRow drRueckgabe = FunctionsData.Rows[0];

            string GeburtsdatumFormatiert = "";
            // A NULL birth date becomes an empty string. Any other value is turned into the
            // current culture's short date format.
            if (drRueckgabe["Geburtsdatum_Datetime"] != System.DBNull.Value)
                GeburtsdatumFormatiert = Convert.ToDateTime(drRueckgabe["Geburtsdatum_Datetime"].ToString()).ToShortDateString();

            drRueckgabe["Geburtsdatum"] = GeburtsdatumFormatiert;

            // The original DateTime column is removed once its value has been copied, so the
            // report sees only the formatted string column; the same pattern follows for the entry
            // and leaving dates.
            FunctionsData.Columns.Remove(FunctionsData.Columns["Geburtsdatum_Datetime"]);

            //Den Eintrittsdatetime ins andere Format konvertieren
            FunctionsData.Columns.Add("Eintrittsdatum");
            drRueckgabe = FunctionsData.Rows[0];

            string Eintrittsdatum = "";
            if (drRueckgabe["Eintrittsdatum_Datetime"] != System.DBNull.Value)
                Eintrittsdatum = Convert.ToDateTime(drRueckgabe["Eintrittsdatum_Datetime"].ToString()).ToShortDateString();

            drRueckgabe["Eintrittsdatum"] = Eintrittsdatum;

            FunctionsData.Columns.Remove(FunctionsData.Columns["Eintrittsdatum_Datetime"]);

            //Den Austrittstdatetime ins andere Format konvertieren
            FunctionsData.Columns.Add("Austrittsdatum");
            drRueckgabe = FunctionsData.Rows[0];

            string Austrittsdatum = "";
            if (drRueckgabe["Austrittsdatum_Datetime"] != System.DBNull.Value)
                Austrittsdatum = Convert.ToDateTime(drRueckgabe["Austrittsdatum_Datetime"].ToString()).ToShortDateString();

            drRueckgabe["Austrittsdatum"] = Austrittsdatum;

            FunctionsData.Columns.Remove(FunctionsData.Columns["Austrittsdatum_Datetime"]);

            drRueckgabe = FunctionsData.Rows[0];
            
            //Konvertieren des Personalstatus
            if (drRueckgabe["StatusID"] != System.DBNull.Value)
            {
                // The numeric status is translated to its text by getPersonalStatus; when StatusID
                // is NULL, the Status column stays DBNull.
                int StatusID = Convert.ToInt32(drRueckgabe["StatusID"].ToString());
                string strStatus = getPersonalStatus(StatusID);
                drRueckgabe["Status"] = strStatus;
            }

            FunctionsData.Columns.Remove(FunctionsData.Columns["StatusID"]);

            drRueckgabe = FunctionsData.Rows[0];

            Personal dBackup;
            // The Personal object is loaded only for Geschlecht, which chooses the placeholder
            // picture and the male or female rank titles. Only the exact value "weiblich" counts
            // as female; any other value, including null, takes the male variant.
            dBackup = GetPersonal(PersonalID);

            DataRow drPersonalDaten = getPersonal_Datarow(PersonalID);

            Byte[] buffer = new byte[0];
            //prüfen ob es Bild gibt
            if (drPersonalDaten["ThumbDaten"] != System.DBNull.Value)
            {
                // The stored thumbnail, not the full photo, is what the report shows as Bild.
                buffer = (byte[])drPersonalDaten["Thumbdaten"];
                try
                {
                    FunctionsData.Rows[0]["Bild"] = buffer;
                }
                catch (Exception e)
                {
                    // If storing the thumbnail in the row fails, the error is reported as
                    // Informative and the gender-matched placeholder picture is used instead.
                    GarbeRa.GarbeRa h = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Informative, e);
                    h.Data.Add("SQL", strSQL);
                    h.Data.Add("Parameter", dapc);
                    h.Data.Add("PersonalID", PersonalID);
                    GarbeRa.GarbeRaHandler ehandler = new GarbeRa.GarbeRaHandler();
                    ehandler.Handle(h);

                    //Wenn Personal weiblich kein profilbild_male zuweisen
                    if (dBackup.Geschlecht == "weiblich")
                    {
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(); ;
                        Resources.kein_profilbild_w.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        FunctionsData.Rows[0]["Bild"] = ms.ToArray();
                    }
                    else
                    {
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        Resources.kein_profilbild_m.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        FunctionsData.Rows[0]["Bild"] = ms.ToArray();
                    }
                }
            }
            else
            {
                // If the person has no thumbnail, a placeholder picture from the resources is
                // encoded as JPEG and stored in Bild.
                if (dBackup.Geschlecht == "weiblich")
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    Resources.kein_profilbild_w.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    FunctionsData.Rows[0]["Bild"] = ms.ToArray();
                }
                else
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    Resources.kein_profilbild_m.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    FunctionsData.Rows[0]["Bild"] = ms.ToArray();
                }

            }

            //**** laufende Dienstgrade auslesen ***********************************
            FunctionsData.Columns.Add("Aktuellerdienstgrad");
            // The current ranks are joined into one comma-separated string using the title
            // matching the person's gender.
            DienstgradDictionary dgDict = getDienstgrade_Aktuell_forPersonal(PersonalID);

            System.Text.StringBuilder sbDienstgrade = new StringBuilder("");
            foreach (Dienstgrad dg in dgDict.Values)
            {
                if (dBackup.Geschlecht == "weiblich")
                    sbDienstgrade.Append("," + dg.Bezeichnung_F);
                else
                    sbDienstgrade.Append("," + dg.Bezeichnung_M);
            }
            // Each title was appended with a leading comma, so the first character is dropped; for
            // example, two ranks A and B build ",A,B", which becomes "A,B". With no ranks, the
            // string stays empty.
            if (sbDienstgrade.Length > 0)
                sbDienstgrade.Remove(0, 1);
            FunctionsData.Rows[0]["Aktuellerdienstgrad"] = sbDienstgrade.ToString();

            

            //**********************************************************************
            //sonstige Informationen
            FunctionsData.TableName = "pTBL_PERSONAL";
            // A copy of the table is added, because a DataTable can belong to only one DataSet.
            dmpData.Tables.Add(FunctionsData.Copy());

            //Die tatsächlichen Masken, mit Sichtzugriff auf Person zuweisen
            List<string> MaskenIDs = new List<string>();
			// Collects the masks reachable from the person through their personnel groups; the OR
			// branch also admits rows with a null MaskenID in the group/mask table.
			strSQL = "SELECT DISTINCT TBL_MASKEN.ID, dbo.TBL_MASKEN.Bezeichnung FROM TBL_PERSONAL " +
						"INNER JOIN dbo.pTBL_PERSONAL_GRUPPEN ON dbo.TBL_PERSONAL.ID = dbo.pTBL_PERSONAL_GRUPPEN.PersonalID " +
						"INNER JOIN dbo.pTBL_PERSONALGRUPPEN ON dbo.pTBL_PERSONAL_GRUPPEN.GruppenID = dbo.pTBL_PERSONALGRUPPEN.ID " +
						"INNER JOIN dbo.pTBL_PERSONALGRUPPEN_MASKEN ON dbo.pTBL_PERSONALGRUPPEN.ID = dbo.pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID " +
						"INNER JOIN dbo.TBL_MASKEN ON dbo.pTBL_PERSONALGRUPPEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID WHERE (dbo.TBL_PERSONAL.ID = @PERSONALID) OR dbo.pTBL_PERSONALGRUPPEN_MASKEN.MaskenID is null";
            dapc.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            DataTable MaskenTable = dal.getDataTable(strSQL, dapc);
            foreach (DataRow dr in MaskenTable.Rows)
            {
                MaskenIDs.Add(dr["ID"].ToString());
            }

            //noch die Masken dazu holen, die es für jede Person gibt 
            strSQL = "SELECT TBL_MASKEN.ID, dbo.TBL_MASKEN.Bezeichnung FROM pTBL_PERSONALGRUPPEN_MASKEN INNER JOIN TBL_MASKEN ON dbo.pTBL_PERSONALGRUPPEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID WHERE     (dbo.pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID IS NULL)";
            // Masks whose group link has no personnel group apply to everyone, so they are
            // appended to both the mask table and the ID list; a mask returned by both queries
            // appears twice.
            DataTable MaskenTable2 = dal.getDataTable(strSQL, dapc);
            foreach (DataRow dr in MaskenTable2.Rows)
            {
                MaskenTable.ImportRow(dr);
                MaskenIDs.Add(dr["ID"].ToString());
            }



            //Zusatzdaten
            strSQL = "SELECT TBL_MASKEN_FELDER.MaskenID, TBL_FELDDEFINITIONEN.Name AS Feldbezeichnung, pTBL_PERSONAL_DATEN.Wert " +
                        "FROM TBL_FELDDEFINITIONEN INNER JOIN pTBL_PERSONAL_DATEN ON dbo.TBL_FELDDEFINITIONEN.ID = dbo.pTBL_PERSONAL_DATEN.FeldDefinitionenID " +
                        "INNER JOIN TBL_MASKEN_FELDER ON dbo.TBL_FELDDEFINITIONEN.ID = dbo.TBL_MASKEN_FELDER.FeldDefinitionenID " +
                        "WHERE (pTBL_PERSONAL_DATEN.PersonalID = @PERSONALID)";
            dapc.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            DataTable FelddefinitionenTable = dal.getDataTable(strSQL, dapc);

            // Clone copies only the schema, so the loop below decides which rows the filtered
            // table receives.
            DataTable FelddefinitionenTable2 = FelddefinitionenTable.Clone(); ;
            foreach (DataRow dr in FelddefinitionenTable.Rows)
            {
                // IDs are compared as strings, which works because both sides come from ToString
                // on the same ID column. Keeping only the field values of listed masks gives each
                // row a parent in TBL_MASKEN for the relation added below.
                if (MaskenIDs.Contains(dr["MaskenID"].ToString()))
                {
                    FelddefinitionenTable2.ImportRow(dr);
                }
            }

            // These table names must match the names used by the relation and the report; renaming
            // one of them breaks both.
            MaskenTable.TableName = "TBL_MASKEN";
            FelddefinitionenTable2.TableName = "pTBL_Zusatzangaben";
            dmpData.Tables.Add(MaskenTable.Copy());
            dmpData.Tables.Add(FelddefinitionenTable2.Copy());

            // The relation links each mask to its additional field values through TBL_MASKEN.ID
            // and pTBL_Zusatzangaben.MaskenID, so the report can nest the fields under their mask.
            DataRelation drel = new DataRelation("TBL_MASKEN_pTBL_Zusatzangaben", dmpData.Tables["TBL_MASKEN"].Columns["ID"], dmpData.Tables["pTBL_Zusatzangaben"].Columns["MaskenID"]);
            dmpData.Relations.Add(drel);



            //Inventarzuweisungen
            strSQL = "SELECT TBL_INVENTAR.ID, TBL_INVENTAR.Inventarnummer, TBL_INVENTAR.Bezeichnung, TBL_INVENTAR_PERSONAL.Menge FROM TBL_INVENTAR_PERSONAL INNER JOIN TBL_INVENTAR " +
                    "ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.InventarID WHERE TBL_INVENTAR_PERSONAL.PersonalID = @PERSONALID";
            dapc.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            // Loads the inventory items assigned to the person with their quantities, which form
            // the last table of the DataSet.
            DataTable InventarTable = dal.getDataTable(strSQL, dapc);

            InventarTable.TableName = "TBL_INVENTAR_PERSONAL";
            dmpData.Tables.Add(InventarTable.Copy());

            return dmpData;


        }

        /// <summary>
        /// Returns all rows of TBL_GRUPPEN sorted by Name.
        /// </summary>
        public DataTable getGruppen()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            string strSQL = "SELECT * FROM TBL_GRUPPEN ORDER BY Name";

            return dal.getDataTable(strSQL, dapc);
        }

    }
}
