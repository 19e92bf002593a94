/*
 * Reads and writes the database rows that link inventory items to locations and staff, the
 * per-field values of objects, and the documents attached to inventory items and objects, all
 * through the shared data-access member da. Write methods fill a DataAccessParameterCollection and
 * run a named stored procedure. Most of them catch any failure, wrap it in a Critical GarbeRa
 * carrying the procedure name and arguments, hand it to GarbeRaHandler and return false, so
 * callers learn of failure only from the boolean. Reads build parameterised SQL text and return
 * either a scalar converted to int or a DataTable. Document inserts turn an optional Bitmap into
 * GIF thumbnail bytes, and the non-reference variants also load the whole file from disk together
 * with a readable size string.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.DAL;
using ZenraVo.BLL;
using GarbeRa;

namespace ZenraVo.Database
{
    public partial class DB
    {
        #region InventarStandort
        /// <summary>
        /// Removes the link between an inventory item and a location by running
        /// hudiv_deleteInventar_Standort with the user and remark. It returns true when the call
        /// completes and false when an exception was caught and reported. What the procedure does
        /// with the user and remark is decided in the database.
        /// </summary>
        public bool deleteInventarStandort(Int32 InventarID, Int32 StandortID, Int32 BenutzerID, String Bemerkung)
        {
            // Created before the try block so the catch block can attach the collection to the
            // error report, however far it had been filled.
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
                parameters.Add("@STANDORTID", StandortID, SqlDbType.Int);
                parameters.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                // A null Bemerkung is still added here; the only null check on it is in the catch
                // block.
                parameters.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);

                // Returning true afterwards means only that no exception was raised, not that a
                // row was actually deleted.
                this.da.excecuteStoredProcedure("hudiv_deleteInventar_Standort", parameters);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure ends here, whether from adding parameters or from the procedure. The
                // original exception becomes the inner exception of a Critical GarbeRa whose Data
                // dictionary carries the context, so the caller sees only false.
                GarbeRa.GarbeRa throwex = new GarbeRa.GarbeRa(ex.Message,
                    GarbeRaLevel.Critical, ex);
                throwex.Data.Add("StoredProcedure", "hudiv_deleteInventar_Standort");
                throwex.Data.Add("Parameter", parameters);
                throwex.Data.Add("InventarID", InventarID);
                throwex.Data.Add("StandortID", StandortID);
                // Null text arguments are left out of Data while integer arguments are always
                // added; BenutzerID is not among the recorded keys here, unlike in
                // deleteInventarPersonal.
                if (Bemerkung != null) throwex.Data.Add("Bemerkung", Bemerkung);
                // Reporting goes to a new GarbeRaHandler and nothing is rethrown, so execution
                // continues to the false result.
                new GarbeRa.GarbeRaHandler().Handle(throwex);

                return false;
            }
        }
        /// <summary>
        /// Same pattern as deleteInventarStandort, but it removes the link between an inventory
        /// item and a staff member through hudiv_deleteInventar_Personal. The error context here
        /// also records BenutzerID.
        /// </summary>
        public bool deleteInventarPersonal(Int32 InventarID, Int32 PersonalID, Int32 BenutzerID, String Bemerkung)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
                parameters.Add("@PERSONALID", PersonalID, SqlDbType.Int);
                parameters.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                parameters.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);

                this.da.excecuteStoredProcedure("hudiv_deleteInventar_Personal", parameters);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa throwex = new GarbeRa.GarbeRa(ex.Message,
                    GarbeRaLevel.Critical, ex);
                throwex.Data.Add("StoredProcedure", "hudiv_deleteInventar_Personal");
                throwex.Data.Add("Parameter", parameters);
                throwex.Data.Add("InventarID", InventarID);
                throwex.Data.Add("PersonalID", PersonalID);
                throwex.Data.Add("BenutzerID", BenutzerID);
                if (Bemerkung != null) throwex.Data.Add("Bemerkung", Bemerkung);
                new GarbeRa.GarbeRaHandler().Handle(throwex);

                return false;
            }
        }

        /// <summary>
        /// Counts the location rows of an inventory item. getScalar hands the result back as text,
        /// which is parsed with Convert.ToInt32, and a null or empty string yields 0. For example,
        /// three matching rows for InventarID 7 come back as "3" and return 3.
        /// </summary>
        public int getCountOnInventarStandorte(int InventarID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            // COUNT(StandortID) counts only the non-null StandortID values among the rows of this
            // item.
            string SQL = "Select count (StandortID) from TBL_INVENTAR_STANDORTE where InventarId = @INVENTARID";
            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
            // Unlike the write methods, nothing is caught here, so a failing query or an
            // unparsable result propagates to the caller.
            string count = this.da.getScalar(SQL, parameters);
            if (count != null && count.Length >0)
            {
                return Convert.ToInt32(count);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Staff counterpart of getCountOnInventarStandorte: it counts the non-null PersonalID
        /// values in TBL_INVENTAR_PERSONAL for the item, and null or empty text again maps to 0.
        /// </summary>
        public int getCountOnInventarPersonal(int InventarID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            string SQL = "Select count (PersonalID) from TBL_INVENTAR_PERSONAL where InventarId = @INVENTARID";
            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
            string count = this.da.getScalar(SQL, parameters);
            if (count != null && count.Length>0)
            {
                return Convert.ToInt32(count);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the MENGE stored for one inventory item at one location. getScalarObject returns
        /// the raw value as an object; null is mapped to 0 and anything else goes through
        /// Convert.ToInt32, so a stored MENGE of 5 returns 5.
        /// </summary>
        public int getInventarStandort(int InventarID, int StandortID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            string SQL = "SELECT MENGE FROM TBL_INVENTAR_STANDORTE WHERE InventarID = @INVENTARID AND StandortID = @STANDORTID";
            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
            parameters.Add("@STANDORTID", StandortID, SqlDbType.Int);
            object count = this.da.getScalarObject(SQL, parameters);
            // A null result and a stored quantity of 0 both return 0, so callers cannot tell them
            // apart from the return value.
            if (count != null)
                return Convert.ToInt32(count);
            else
                return 0;
        }

        /// <summary>
        /// Staff counterpart of getInventarStandort, reading MENGE from TBL_INVENTAR_PERSONAL for
        /// one item and one staff member, with null again mapped to 0.
        /// </summary>
        public int getInventarPersonal(int InventarID, int PersonalID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            string SQL = "SELECT MENGE FROM TBL_INVENTAR_PERSONAL WHERE InventarID = @INVENTARID AND PersonalID = @PERSONALID";
            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);
            parameters.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            object count = this.da.getScalarObject(SQL, parameters);
            if (count != null)
                return Convert.ToInt32(count);
            else
                return 0;
        }
        #endregion InventarStandort InventarPersonal

        #region ObjektDaten
        /// <summary>
        /// Writes one field value of an object through hudiv_updateObjekt_Daten, keyed by object
        /// and field definition. wert is always sent as VarChar text, whatever the field's type.
        /// Results follow the same pattern as the other writes: true on completion, otherwise a
        /// reported GarbeRa and false.
        /// </summary>
        public Boolean updateObjekt_Daten(Int32 objektID, Int32 felddefinitionenID, String wert, Int32 benutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            try
            {
                parameters.Add("@ObjektID", objektID, SqlDbType.Int);
                parameters.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                // The value goes to the procedure as text; any conversion to the field's real type
                // happens outside this method.
                parameters.Add("@Wert", wert, SqlDbType.VarChar);
                parameters.Add("@BenutzerID", benutzerID, SqlDbType.Int);

                this.da.excecuteStoredProcedure("hudiv_updateObjekt_Daten", parameters);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa throwex = new GarbeRa.GarbeRa(ex.Message,
                    GarbeRaLevel.Critical, ex);
                throwex.Data.Add("StoredProcedure", "hudiv_updateObjekt_Daten");
                throwex.Data.Add("Parameter", parameters);
                throwex.Data.Add("objektID", objektID);
                throwex.Data.Add("felddefinitionenID", felddefinitionenID);
                if(wert != null) throwex.Data.Add("wert", wert);
                throwex.Data.Add("benutzerID", benutzerID);
                new GarbeRa.GarbeRaHandler().Handle(throwex);

                return false;
            }
        }

        /// <summary>
        /// Same parameters and error handling as updateObjekt_Daten, but runs
        /// hudiv_addObjekt_Daten. Whether adding an existing object/field pair fails or overwrites
        /// is decided by the procedure, and any failure surfaces here only as false.
        /// </summary>
        public Boolean addObjekt_Daten(Int32 objektID, Int32 felddefinitionenID, String wert, Int32 benutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            try
            {
                parameters.Add("@ObjektID", objektID, SqlDbType.Int);
                parameters.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                parameters.Add("@Wert", wert, SqlDbType.VarChar);
                parameters.Add("@BenutzerID", benutzerID, SqlDbType.Int);

                this.da.excecuteStoredProcedure("hudiv_addObjekt_Daten", parameters);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa throwex = new GarbeRa.GarbeRa(ex.Message,
                    GarbeRaLevel.Critical, ex);
                throwex.Data.Add("StoredProcedure", "hudiv_addObjekt_Daten");
                throwex.Data.Add("Parameter", parameters);
                throwex.Data.Add("objektID", objektID);
                throwex.Data.Add("felddefinitionenID", felddefinitionenID);
                if (wert != null) throwex.Data.Add("wert", wert);
                throwex.Data.Add("benutzerID", benutzerID);
                new GarbeRa.GarbeRaHandler().Handle(throwex);

                return false;
            }
        }

        /// <summary>
        /// Removes one field value of an object through hudiv_deleteObjekt_Daten. It needs no value
        /// argument, and its error context therefore has no text entries to null-check.
        /// </summary>
        public Boolean deleteObjekt_Daten(Int32 objektID, Int32 felddefinitionenID, Int32 benutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            try
            {
                parameters.Add("@ObjektID", objektID, SqlDbType.Int);
                parameters.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                parameters.Add("@BenutzerID", benutzerID, SqlDbType.Int);

                this.da.excecuteStoredProcedure("hudiv_deleteObjekt_Daten", parameters);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa throwex = new GarbeRa.GarbeRa(ex.Message,
                    GarbeRaLevel.Critical, ex);
                throwex.Data.Add("StoredProcedure", "hudiv_deleteObjekt_Daten");
                throwex.Data.Add("Parameter", parameters);
                throwex.Data.Add("objektID", objektID);
                throwex.Data.Add("felddefinitionenID", felddefinitionenID);
                throwex.Data.Add("benutzerID", benutzerID);
                new GarbeRa.GarbeRaHandler().Handle(throwex);

                return false;
            }
        }
        #endregion ObjektDaten

        #region Dokumente

        public Boolean insertInventarDokument_Ref(Int32 InventarID, String strBeschreibung,
                                                   Int32 DokumentenartID, String strDateiName,
                                                   String strDateiPfad, Bitmap bmpThump, Int32 pBenutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            //Dokument zur Datenbank hinzufügen
            parameters.Add("@InventarID", InventarID, SqlDbType.Int);
            parameters.Add("@Name", strDateiName, SqlDbType.VarChar);
            parameters.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
            parameters.Add("@DokumentenartID", DokumentenartID, SqlDbType.Int);
            parameters.Add("@PFAD", strDateiPfad, SqlDbType.VarChar);

            // A given thumbnail is encoded as GIF into memory and sent as image bytes. The
            // caller's Bitmap is disposed here, so it must not be used after this call.
            if (bmpThump != null)
            {
                MemoryStream target = new MemoryStream();
                bmpThump.Save(target, ImageFormat.Gif);
                byte[] bthump = target.GetBuffer();
                // The encoded bytes are already in bthump, so neither the bitmap nor the stream is
                // needed any longer.
                bmpThump.Dispose();
                target.Close();
                parameters.Add("@Thumbdaten", bthump, SqlDbType.Image);
            }
            else
            {
                // Without a thumbnail, DBNull is sent so the column receives SQL NULL rather than
                // an empty array.
                parameters.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
            }

            parameters.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

            String storedProcedure = "hudiv_addInventar_Dokument_REF";
            this.da.excecuteStoredProcedure(storedProcedure, parameters);

            return true;
        }
        /// <summary>
        /// Stores a whole file in the database for an inventory item. It reads the file at
        /// strDateiPfad into memory, computes a display size, adds an optional GIF thumbnail and
        /// runs hudiv_addInventar_Dokument. The path itself is not sent as a parameter. Failures,
        /// including a missing file, are reported through GarbeRa and return false.
        /// </summary>
        public Boolean insertInventarDokument(Int32 InventarID, String strBeschreibung,
                                                   Int32 DokumentenartID, String strDateiName,
                                                   String strDateiPfad, Bitmap bmpThump, Int32 pBenutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                //Dokument zur Datenbank hinzufügen
                parameters.Add("@InventarID", InventarID, SqlDbType.Int);
                parameters.Add("@Name", strDateiName, SqlDbType.VarChar);
                parameters.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
                parameters.Add("@DokumentenartID", DokumentenartID, SqlDbType.Int);

                // FileMode.Open requires the file to exist; the array is sized to fs.Length, so
                // the whole document is held in memory before it is sent.
                FileStream fs = new FileStream(strDateiPfad, FileMode.Open, FileAccess.Read);
                byte[] Daten = new byte[fs.Length];
                fs.Read(Daten, 0, Daten.Length);
                fs.Close();

                long size = Daten.Length;
                String DateiGroesse = "";

                // Picks the largest binary unit the size reaches and formats it with two decimals:
                // 1073741824 (1024³) for GB, 1048576 (1024²) for MB, and 1024 for KB. For example,
                // 1536 bytes is below 1048576 but at least 1024, giving 1536 / 1024.0 = 1.5, shown
                // as 1.50 KB with the current culture's decimal separator. 800 bytes gives "800
                // bytes".
                if (size >= 1073741824) DateiGroesse = String.Format("{0:########0.00} GB", size / 1073741824.0);
                else if (size >= 1048576) DateiGroesse = String.Format("{0:####0.00} MB", size / 1048576.0);
                else if (size >= 1024) DateiGroesse = String.Format("{0:####0.00} KB", size / 1024.0);
                else DateiGroesse = String.Format("{0} bytes", size);

                // @Daten carries the raw file bytes, and @Groesse only the formatted text, so no
                // numeric size is passed by this call.
                parameters.Add("@Daten", Daten, SqlDbType.Image);
                parameters.Add("@Groesse", DateiGroesse, SqlDbType.VarChar);

                // Same thumbnail handling as the reference variant, including disposal of the
                // caller's Bitmap once it has been encoded.
                if (bmpThump != null)
                {
                    MemoryStream target = new MemoryStream();
                    bmpThump.Save(target, ImageFormat.Gif);
                    byte[] bthump = target.GetBuffer();
                    bmpThump.Dispose();
                    target.Close();
                    parameters.Add("@Thumbdaten", bthump, SqlDbType.Image);
                }
                else
                {
                    parameters.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
                }

                parameters.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

                // Runs only after the file was read and the thumbnail encoded; a failure in either
                // step skips the procedure and goes straight to the catch block.
                String storedProcedure = "hudiv_addInventar_Dokument";
                this.da.excecuteStoredProcedure(storedProcedure, parameters);

                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa throwex = new GarbeRa.GarbeRa(ex.Message,
                    GarbeRaLevel.Critical, ex);
                // The procedure name is recorded even when the failure came from reading the file,
                // before the procedure was ever reached.
                throwex.Data.Add("StoredProcedure", "hudiv_addInventar_Dokument");
                throwex.Data.Add("Parameter", parameters);
                throwex.Data.Add("InventarID", InventarID);
                if (strBeschreibung != null) throwex.Data.Add("strBeschreibung", strBeschreibung);
                throwex.Data.Add("strDokumentenartID", DokumentenartID);
                if (strDateiName != null) throwex.Data.Add("strDateiName", strDateiName);
                if (strDateiPfad != null) throwex.Data.Add("strDateiPfad", strDateiPfad);
                throwex.Data.Add("pBenutzerID", pBenutzerID);
                new GarbeRa.GarbeRaHandler().Handle(throwex);

                return false;
            }
        }

        /// <summary>
        /// Object counterpart of insertInventarDokument_Ref. Only the path is stored, and the
        /// document is also tied to a location through StandortID. No exception is caught here
        /// either.
        /// </summary>
        public Boolean insertObjektDokument_Ref(Int32 pObjektID, String strBeschreibung,
                                                 Int32 DokumentenartID, String strDateiName,
                                                 String strDateiPfad, Bitmap bmpThump,
                                                 Int32 pBenutzerID, Int32 StandortID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            //Dokument zur Datenbank hinzufügen
            parameters.Add("@ObjektID", pObjektID, SqlDbType.Int);
            parameters.Add("@Name", strDateiName, SqlDbType.VarChar);
            parameters.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
            parameters.Add("@DokumentenartID", DokumentenartID, SqlDbType.Int);
            parameters.Add("@PFAD", strDateiPfad, SqlDbType.VarChar);

            if (bmpThump != null)
            {
                MemoryStream target = new MemoryStream();
                bmpThump.Save(target, ImageFormat.Gif);
                byte[] bthump = target.GetBuffer();
                bmpThump.Dispose();
                target.Close();
                parameters.Add("@Thumbdaten", bthump, SqlDbType.Image);
            }
            else
            {
                parameters.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
            }

            parameters.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
            // The object variants pass a StandortID, which the inventory variants do not have;
            // this location is what getObjektDokumente(int, int) later filters on.
            parameters.Add("@StandortID", StandortID, SqlDbType.Int);


            this.da.excecuteStoredProcedure("hudiv_addObjekt_Dokument_REF", parameters);

            return true;
        }



        /// <summary>
        /// Object counterpart of insertInventarDokument. It reads the whole file, formats its size,
        /// adds an optional thumbnail and the StandortID, and runs hudiv_addObjekt_Dokument.
        /// Failures are reported and return false.
        /// </summary>
        public Boolean insertObjektDokument(Int32 pObjektID, String strBeschreibung,
                                                Int32 DokumentenartID, String strDateiName,
                                                String strDateiPfad, Bitmap bmpThump,Int32 pBenutzerID,Int32 StandortID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                //Dokument zur Datenbank hinzufügen
                parameters.Add("@ObjektID", pObjektID, SqlDbType.Int);
                parameters.Add("@Name", strDateiName, SqlDbType.VarChar);
                parameters.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
                parameters.Add("@DokumentenartID", DokumentenartID, SqlDbType.Int);

                // The file must exist and is read completely into memory, as in the inventory
                // variant.
                FileStream fs = new FileStream(strDateiPfad, FileMode.Open, FileAccess.Read);
                byte[] Daten = new byte[fs.Length];
                fs.Read(Daten, 0, Daten.Length);
                fs.Close();

                long size = Daten.Length;
                String DateiGroesse = "";

                // Same thresholds as in insertInventarDokument. For example, a file of 5242880
                // bytes is at least 1048576 but below 1073741824, giving 5242880 / 1048576.0 = 5,
                // shown as 5.00 MB.
                if (size >= 1073741824) DateiGroesse = String.Format("{0:########0.00} GB", size / 1073741824.0);
                else if (size >= 1048576) DateiGroesse = String.Format("{0:####0.00} MB", size / 1048576.0);
                else if (size >= 1024) DateiGroesse = String.Format("{0:####0.00} KB", size / 1024.0);
                else DateiGroesse = String.Format("{0} bytes", size);

                parameters.Add("@Daten", Daten, SqlDbType.Image);
                parameters.Add("@Groesse", DateiGroesse, SqlDbType.VarChar);

                if (bmpThump != null)
                {
                    MemoryStream target = new MemoryStream();
                    bmpThump.Save(target, ImageFormat.Gif);
                    byte[] bthump = target.GetBuffer();
                    // The caller's Bitmap is disposed once its GIF bytes are captured.
                    bmpThump.Dispose();
                    target.Close();
                    parameters.Add("@Thumbdaten", bthump, SqlDbType.Image);
                }
                else
                {
                    parameters.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
                }

                parameters.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                parameters.Add("@StandortID", StandortID, SqlDbType.Int);

                this.da.excecuteStoredProcedure("hudiv_addObjekt_Dokument", parameters);

                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa throwex = new GarbeRa.GarbeRa(ex.Message,
                    GarbeRaLevel.Critical, ex);
                // StandortID is not among the recorded keys, though it is still inside the
                // attached parameter collection if it had been added before the failure.
                throwex.Data.Add("StoredProcedure", "hudiv_addObjekt_Dokument");
                throwex.Data.Add("Parameter", parameters);
                throwex.Data.Add("pObjektID", pObjektID);
                if (strBeschreibung != null) throwex.Data.Add("strBeschreibung", strBeschreibung);
                throwex.Data.Add("strDokumentenartID", DokumentenartID);
                if (strDateiName != null) throwex.Data.Add("strDateiName", strDateiName);
                if (strDateiPfad != null) throwex.Data.Add("strDateiPfad", strDateiPfad);
                throwex.Data.Add("pBenutzerID", pBenutzerID);
                new GarbeRa.GarbeRaHandler().Handle(throwex);

                return false;
            }
        }

        /// <summary>
        /// Holt alle Dokumente eines Inventars mit Dokumentenart und Startbild-Kennzeichen
        /// </summary>
        /// <param name="InventarID">ID des Inventars</param>
        /// <returns>DataTable mit den Dokumenten des Inventars</returns>
        public DataTable getInventarDokumente(int InventarID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            // Both inner joins drop documents that have no link row for this item, or whose
            // DokumentenartID has no entry in TBL_DOKUMENTE_ARTEN. Startbild is exposed as
            // Artikelbild, so consumers read the start-image flag under that name. The file bytes
            // in Daten are not selected, only the thumbnail.
            string SQL = "SELECT TBL_DOKUMENTE.ID, " +
                                "TBL_DOKUMENTE.Name," +
                                "TBL_DOKUMENTE.Beschreibung, " +
                                "TBL_DOKUMENTE.Groesse," +
                                "TBL_DOKUMENTE.Thumbdaten," +
                                "TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart, " +
                                "TBL_INVENTAR_DOKUMENTE.Startbild as Artikelbild " +
                                "FROM TBL_DOKUMENTE " +
                                "INNER JOIN TBL_INVENTAR_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_INVENTAR_DOKUMENTE.DokumentID " +
                                "INNER JOIN TBL_DOKUMENTE_ARTEN ON TBL_INVENTAR_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID " +
                                "WHERE (TBL_INVENTAR_DOKUMENTE.InventarID = @INVENTARID)";


            parameters.Add("@INVENTARID", InventarID, SqlDbType.Int);

            return this.da.getDataTable(SQL, parameters);
        }

        /// <summary>
        /// Lists every document linked to an object across all its locations. Each row has the
        /// standard-document flag, the document type name, the linking StandortID and ObjektID, and
        /// Startbild renamed to Artikelbild. The overload taking a StandortID narrows this to one
        /// location.
        /// </summary>
        public DataTable getObjektDokumente(int ObjektID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            string SQL = "SELECT TBL_DOKUMENTE.ID, " +
                                "TBL_DOKUMENTE.Name," +
                                "TBL_DOKUMENTE.Beschreibung, " +
                                "TBL_DOKUMENTE.Groesse," +
                                "TBL_DOKUMENTE.Thumbdaten," +
                                "TBL_OBJEKTE_DOKUMENTE.StandardDokument, " +
                                "TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart, " +
                                "TBL_OBJEKTE_DOKUMENTE.StandortID, " +
                                "TBL_OBJEKTE_DOKUMENTE.ObjektID, " +
                                "TBL_OBJEKTE_DOKUMENTE.Startbild as Artikelbild " +
                                "FROM TBL_DOKUMENTE " +
                                "INNER JOIN TBL_OBJEKTE_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_OBJEKTE_DOKUMENTE.DokumentID " +
                                "INNER JOIN TBL_DOKUMENTE_ARTEN ON TBL_OBJEKTE_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID " +
                                "WHERE (TBL_OBJEKTE_DOKUMENTE.ObjektID = @OBJEKTID)";


            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);

            return this.da.getDataTable(SQL, parameters);
        }
        /// <summary>
        /// Holt uns die Objekt-Dokumente gefiltert nach Einsatzrelevanz
        /// </summary>
        /// <param name="ObjektID">ID des Objekts</param>
        /// <param name="einsatzrelevant">Gesuchte Einsatzrelevanz</param>
        /// <returns>DataTable mit den passenden Objekt-Dokumenten</returns>
        public DataTable getObjektDokumente_Einsatzrelevant(int ObjektID,bool einsatzrelevant)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            // Same column set as getObjektDokumente(int). The extra condition compares the
            // unqualified EINSATZRELEVANT column with the bit value, so true returns only rows
            // flagged relevant and false only rows flagged not relevant; rows holding NULL there
            // match neither.
            string SQL = "SELECT TBL_DOKUMENTE.ID, " +
                                "TBL_DOKUMENTE.Name," +
                                "TBL_DOKUMENTE.Beschreibung, " +
                                "TBL_DOKUMENTE.Groesse," +
                                "TBL_DOKUMENTE.Thumbdaten," +
                                "TBL_OBJEKTE_DOKUMENTE.StandardDokument," +
                                "TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart, " +
                                "TBL_OBJEKTE_DOKUMENTE.StandortID, " +
                                "TBL_OBJEKTE_DOKUMENTE.ObjektID, " +
                                "TBL_OBJEKTE_DOKUMENTE.Startbild as Artikelbild " +
                                "FROM TBL_DOKUMENTE " +
                                "INNER JOIN TBL_OBJEKTE_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_OBJEKTE_DOKUMENTE.DokumentID " +
                                "INNER JOIN TBL_DOKUMENTE_ARTEN ON TBL_OBJEKTE_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID " +
                                "WHERE (TBL_OBJEKTE_DOKUMENTE.ObjektID = @OBJEKTID) AND EINSATZRELEVANT = @EINSATZRELEVANT";


            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            parameters.Add("EINSATZRELEVANT", einsatzrelevant,SqlDbType.Bit);
          
            return this.da.getDataTable(SQL, parameters);
        }
        /// <summary>
        /// Sets the Einsatzrelevant flag on the link row of one object and document through
        /// sendStatement. Nothing is returned and nothing is caught, so if no link row matches,
        /// nothing changes and the caller gets no signal.
        /// </summary>
        public void  update_Einsatzrelevant_OnObjekt_Dokumente(int ObjektID, int DokumentID,bool Einsatzrelevant)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            string SQL = "Update TBL_OBJEKTE_DOKUMENTE set Einsatzrelevant = @EINSATZRELEVANT where ObjektID = @OBJEKTID AND DokumentID = @DokumentID";

            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", DokumentID, SqlDbType.Int);
            parameters.Add("EINSATZRELEVANT", Einsatzrelevant, SqlDbType.Bit);
            this.da.sendStatement(SQL, parameters);
        }
        /// <summary>
        /// Holt die Dokumente eines Objekts an einem Standort
        /// </summary>
        /// <param name="ObjektID">ID des Objekts</param>
        /// <param name="StandortID">ID des Standorts</param>
        /// <returns>DataTable mit den Objekt-Dokumenten des Standorts</returns>
        public DataTable getObjektDokumente(int ObjektID,int StandortID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            // Same joins and columns as the single-argument overload, plus a StandortID condition.
            // Both conditions must hold, so a document linked to this object only at another
            // location is left out.
            string SQL =  "SELECT TBL_DOKUMENTE.ID, " +
                                "TBL_DOKUMENTE.Name," +
                                "TBL_DOKUMENTE.Beschreibung, " +
                                "TBL_DOKUMENTE.Groesse," +
                                "TBL_DOKUMENTE.Thumbdaten," +
                                "TBL_OBJEKTE_DOKUMENTE.StandardDokument," +
                                "TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart, " +
                                "TBL_OBJEKTE_DOKUMENTE.ObjektID, " +
                                "TBL_OBJEKTE_DOKUMENTE.StandortID as StandortID, " +
                                "TBL_OBJEKTE_DOKUMENTE.Startbild as Artikelbild " +
                                "FROM TBL_DOKUMENTE " +
                                "INNER JOIN TBL_OBJEKTE_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_OBJEKTE_DOKUMENTE.DokumentID " +
                                "INNER JOIN TBL_DOKUMENTE_ARTEN ON TBL_OBJEKTE_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID " +
                                "WHERE (TBL_OBJEKTE_DOKUMENTE.ObjektID = @OBJEKTID) AND (TBL_OBJEKTE_DOKUMENTE.StandortID = @StandortID)";


            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            parameters.Add("@StandortID", StandortID, SqlDbType.Int);

            return this.da.getDataTable(SQL, parameters);
        }
        /// <summary>
        /// Holt ein Inventar-Dokument samt Dokumentenart aus der DB.
        /// </summary>
        /// <param name="DateiID">ID des Dokuments</param>
        /// <returns>DataTable mit dem Dokument</returns>
        public DataTable getInventarDokument(int DateiID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            // TBL_DOKUMENTE.* returns every document column, including the file bytes in Daten,
            // unlike the list queries, which stop at Thumbdaten. A document linked to several
            // inventory items yields one row per link.
            string SQL = "SELECT " +
                                 "TBL_DOKUMENTE.*, " +
                                 "TBL_INVENTAR_DOKUMENTE.DokumentenartID " +
                                 "FROM TBL_DOKUMENTE " +
                                 "INNER JOIN TBL_INVENTAR_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_INVENTAR_DOKUMENTE.DokumentID " +
                                 " WHERE (TBL_DOKUMENTE.ID = @ID)";

            parameters.Add("@ID", DateiID, SqlDbType.Int);

            return this.da.getDataTable(SQL, parameters);
        }

        /// <summary>
        /// Holt das zu der Warengruppe gehörende Dokument aus der DB.
        /// </summary>
        /// <param name="DateiID">ID des Dokuments</param>
        /// <returns>DataTable mit dem Dokument</returns>
        public DataTable getWarengruppenDokument(int DateiID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            // Warengruppe counterpart of getInventarDokument: it returns all document columns plus
            // the DokumentenartID from the Warengruppe link, one row per link row of that
            // document.
            string SQL = "SELECT " +
                                 "TBL_DOKUMENTE.*, " +
                                 "TBL_WARENGRUPPEN_DOKUMENTE.DokumentenartID " +
                                 "FROM TBL_DOKUMENTE " +
                                 "INNER JOIN TBL_Warengruppen_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_Warengruppen_DOKUMENTE.DokumentID " +
                                 " WHERE (TBL_DOKUMENTE.ID = @ID)";

            parameters.Add("@ID", DateiID, SqlDbType.Int);

            return this.da.getDataTable(SQL, parameters);
        }
        /// <summary>
        /// Return a Thumbnail for the Article
        /// If not Exists then take the Thumbnail from the Warenpgruppe
        /// </summary>
        /// <param name="iInventarID">ID of the article</param>
        /// <param name="iWarengruppenID">ID of the Warengruppe</param>
        /// <returns>DataTable with the thumbnail data</returns>
        public DataTable getInventarStartDokumentThumbnail(Int32 iInventarID, Int32 iWarengruppenID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            // First looks for a start-image thumbnail linked to the inventory item itself; TOP 1
            // limits the result to at most one row.
            string SQL = "SELECT TOP 1 Thumbdaten FROM TBL_DOKUMENTE INNER JOIN TBL_INVENTAR_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_INVENTAR_DOKUMENTE.DokumentID WHERE (TBL_INVENTAR_DOKUMENTE.INVENTARID = @ID AND TBL_INVENTAR_DOKUMENTE.Startbild = 1)";

            parameters.Add("@ID", iInventarID, SqlDbType.Int);

            DataTable data = this.da.getDataTable(SQL, parameters);

            // Falls back to the Warengruppe's start image when the first query gives no table or
            // no rows. A new parameter collection is built so it holds only the new @ID value. If
            // neither source has a start image, the second query's result is returned as it
            // stands.
            if (data == null || data.Rows.Count == 0)
            {
                parameters = new ZenraVo.DAL.DataAccessParameterCollection();

                SQL = "SELECT TOP 1 Thumbdaten FROM TBL_DOKUMENTE INNER JOIN TBL_WARENGRUPPEN_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_WARENGRUPPEN_DOKUMENTE.DokumentID WHERE (TBL_WARENGRUPPEN_DOKUMENTE.WARENGRUPPENID = @ID AND TBL_WARENGRUPPEN_DOKUMENTE.Startbild = 1)";

                parameters.Add("@ID", iWarengruppenID, SqlDbType.Int);

                data = this.da.getDataTable(SQL, parameters);
            }

            return data;                
        }
        /// <summary>
        /// Same two-step lookup as getInventarStartDokumentThumbnail, with the same Warengruppe
        /// fallback, but it returns the full Daten bytes of the start image instead of its
        /// thumbnail.
        /// </summary>
        public DataTable getInventarStartDokument(Int32 iInventarID, Int32 iWarengruppenID)
        {
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();

            string SQL = "SELECT TOP 1 Daten FROM TBL_DOKUMENTE INNER JOIN TBL_INVENTAR_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_INVENTAR_DOKUMENTE.DokumentID WHERE (TBL_INVENTAR_DOKUMENTE.INVENTARID = @ID AND TBL_INVENTAR_DOKUMENTE.Startbild = 1)";

            parameters.Add("@ID", iInventarID, SqlDbType.Int);

            DataTable data = this.da.getDataTable(SQL, parameters);

            // Only an absent or empty result from the inventory item triggers the fallback; a
            // found row is returned even if its Daten is NULL.
            if (data == null || data.Rows.Count == 0)
            {
                parameters = new ZenraVo.DAL.DataAccessParameterCollection();

                SQL = "SELECT TOP 1 Daten FROM TBL_DOKUMENTE INNER JOIN TBL_WARENGRUPPEN_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_WARENGRUPPEN_DOKUMENTE.DokumentID WHERE (TBL_WARENGRUPPEN_DOKUMENTE.WARENGRUPPENID = @ID AND TBL_WARENGRUPPEN_DOKUMENTE.Startbild = 1)";

                parameters.Add("@ID", iWarengruppenID, SqlDbType.Int);

                data = this.da.getDataTable(SQL, parameters);
            }

            return data;
        }
        #endregion Dokumente
    }
}
