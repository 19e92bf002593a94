/*
 * Static data-access helpers for documents attached to a course (Lehrgang) or to a course type.
 * Each method fills a DataAccessParameterCollection and hands one named statement from
 * clsSQLBefehle to Global.DAL. The read, delete and update methods pass their arguments straight
 * through. The two insert methods prepare the data first: one reads the file into a byte array,
 * formats a readable size text and encodes an optional thumbnail as GIF, while the other stores
 * only the file path together with the thumbnail. No state is kept between calls, and both inserts
 * report failure as false instead of throwing.
 */
using System;
using ZenraVo.DAL;
using System.Data;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace RalnoNix.BLL.Zugriff
{
    class clsLehrgangsDokumente
    {
        #region SELECT

        /// <summary>
        /// Returns the rows that the LehrgangDokumenteGetByLehrgangID query yields for one course;
        /// the ID is accepted as object and bound as an Int parameter.
        /// </summary>
        public static DataTable getLehrgangDokumente(object LehrgangID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LEHRGANGID", LehrgangID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.LehrgangDokumenteGetByLehrgangID, lstParameter);
        }

        /// <summary>
        /// Counterpart of getLehrgangDokumente, keyed on the course type instead of a single
        /// course.
        /// </summary>
        public static DataTable getLehrgangTypDokumente(object LehrgangtypID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@LEHRGANGTYPID", LehrgangtypID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.LehrgangDokumenteGetByLehrgangTypID, lstParameter);
        }
        

        /// <summary>
        /// Loads one document by its ID through LehrgangDokumentGetByID.
        /// </summary>
        public static DataTable getLehrgangDokument(int iDateiID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@ID", iDateiID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.LehrgangDokumentGetByID, lstParameter);
        }

        public static DataTable getLehrgangDokumentInfo(int iDateiID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@ID", iDateiID, SqlDbType.Int);

            return Global.DAL.getDataTable(clsSQLBefehle.LehrgangDokumentGetByIDInfo, lstParameter);
        }
        #endregion

        #region DELETE

        /// <summary>
        /// Removes the document row with this ID; nothing is returned, not even an affected-row
        /// count.
        /// </summary>
        public static void deleteLehrgangDokument(int iDateiID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@ID", iDateiID, SqlDbType.Int);

            Global.DAL.ExecuteNonQuery(clsSQLBefehle.LehrgangDokumentDeleteByID, lstParameter);
        }
        #endregion

        #region UPDATE

        /// <summary>
        /// Changes only the description text of one document, which is bound as VarChar.
        /// </summary>
        public static void updateDokumentenBeschreibung(int iDateiID, string strBeschreibung)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@BESCHREIBUNG", strBeschreibung, SqlDbType.VarChar);
            lstParameter.Add("@ID", iDateiID, SqlDbType.Int);

            Global.DAL.ExecuteNonQuery(clsSQLBefehle.LehrgangDokumentUpdateBeschreibung, lstParameter);
        }


        /// <summary>
        /// Sets the document type; the course ID and course-type ID are sent along with the
        /// document ID, so the statement receives all four values.
        /// </summary>
        public static void updateDokumentenart(int iDateiID, int iDokumentenartID, object LehrgangID, object LehrgangstypID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            lstParameter.Add("@DOKUMENTENARTID", iDokumentenartID, SqlDbType.Int);
            lstParameter.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);
            lstParameter.Add("@LEHRGANGTYPID", LehrgangstypID, SqlDbType.Int);
            lstParameter.Add("@LEHRGANGID", LehrgangID, SqlDbType.Int);

            Global.DAL.ExecuteNonQuery(clsSQLBefehle.LehrgangDokumentUpdateDokumentenart, lstParameter);
        }

        #endregion

        #region INSERT

        /// <summary>
        /// Stores the file content itself in the database. Returns true once the stored procedure
        /// call completes, and false if any step throws: opening or reading the file, encoding the
        /// thumbnail, or the database call.
        /// </summary>
        public static bool insertLehrgangDokument(object LehrgangID, object LehrgangTypID, string strBeschreibung, int iDokumentenartID, string strDateiName, string strDateiPfad, Bitmap bmpThumb, int pBenutzerID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            try
            {
                lstParameter.Add("@LehrgangID", LehrgangID, SqlDbType.Int);
                lstParameter.Add("@LehrgangTypID", LehrgangTypID, SqlDbType.Int);                               
                lstParameter.Add("@Name", strDateiName, SqlDbType.VarChar);
                lstParameter.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
                lstParameter.Add("@DokumentenartID", iDokumentenartID, SqlDbType.Int);

                #region Datei einlesen

                // The whole file is loaded into memory, with the array length taken from the
                // stream length, so a file of N bytes becomes an N-byte @Daten value.
                FileStream dateiStream = new FileStream(strDateiPfad, FileMode.Open, FileAccess.Read);
                byte[] Dokument = new byte[dateiStream.Length];
                dateiStream.Read(Dokument, 0, Dokument.Length);
                dateiStream.Close();

                #endregion

                #region Dateigröße berechnen

                // The size text uses 1024-based units, largest first. 500 bytes gives "500 bytes";
                // 1536 gives 1536/1024 = 1.5, shown as "1.50 KB"; 1048576 gives "1.00 MB". The
                // decimal separator follows the current culture, because string.Format is called
                // without one.
                long lGroesse = Dokument.Length;
                string dateiGroesse = "";

                if (lGroesse >= 1073741824) { dateiGroesse = string.Format("{0:########0.00} GB", ((double)lGroesse / 1073741824)); }
                else if (lGroesse >= 1048576) { dateiGroesse = string.Format("{0:####0.00} MB", ((double)lGroesse / 1048576)); }
                else if (lGroesse >= 1024) { dateiGroesse = string.Format("{0:####0.00} KB", ((double)lGroesse / 1024)); }
                else { dateiGroesse = string.Format("{0} bytes", lGroesse); }

                lstParameter.Add("@Daten", Dokument, SqlDbType.Image);
                lstParameter.Add("@Groesse", dateiGroesse, SqlDbType.VarChar);



                #endregion

                #region Thumbnail erzeugen

                // With a thumbnail, the bitmap is written as GIF into memory and then disposed, so
                // callers must not use bmpThumb after passing it in. Without one, @Thumbdaten is
                // sent as DBNull.
                if (bmpThumb != null)
                {
                    MemoryStream stream = new MemoryStream();
                    bmpThumb.Save(stream, ImageFormat.Gif);
                    byte[] thumbDaten = stream.GetBuffer();
                    bmpThumb.Dispose();
                    stream.Close();
                    lstParameter.Add("@Thumbdaten", thumbDaten, SqlDbType.Image);
                }
                else
                {
                    lstParameter.Add("@Thumbdaten", DBNull.Value, SqlDbType.Image);
                }


                #endregion

                // The insert goes through a stored procedure call, not through ExecuteNonQuery as
                // in the update and delete methods.
                lstParameter.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                Global.DAL.excecuteStoredProcedure(clsSQLBefehle.LehrgangDokumentInsert, lstParameter);

                return true;
            }
            catch (Exception)
            {
                // The exception is discarded, so the caller learns only that the insert failed,
                // not why.
                return false;
            }

        }

        public static bool insertLehrgangDokument_Ref(object LehrgangID, object LehrgangTypID, string strBeschreibung, int iDokumentenartID, string strDateiName, string strDateiPfad, Bitmap bmpThumb, int pBenutzerID)
        {
            DataAccessParameterCollection lstParameter = new DataAccessParameterCollection();
            try
            {
                lstParameter.Add("@LehrgangID", LehrgangID, SqlDbType.Int);
                lstParameter.Add("@LehrgangTypID", LehrgangTypID, SqlDbType.Int);
                lstParameter.Add("@Name", strDateiName, SqlDbType.VarChar);
                lstParameter.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
                lstParameter.Add("@DokumentenartID", iDokumentenartID, SqlDbType.Int);
                               
                lstParameter.Add("@PFAD", strDateiPfad, SqlDbType.VarChar);

                #region Thumbnail erzeugen

                // Thumbnail handling matches insertLehrgangDokument, including disposing bmpThumb
                // after encoding.
                if (bmpThumb != null)
                {
                    MemoryStream stream = new MemoryStream();
                    bmpThumb.Save(stream, ImageFormat.Gif);
                    byte[] thumbDaten = stream.GetBuffer();
                    bmpThumb.Dispose();
                    stream.Close();
                    lstParameter.Add("@Thumbdaten", thumbDaten, SqlDbType.Image);
                }
                else
                {
                    lstParameter.Add("@Thumbdaten", DBNull.Value, SqlDbType.Image);
                }


                #endregion

                lstParameter.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                // Uses the separate LehrgangDokumentInsertREF procedure, which gets @PFAD in place
                // of @Daten and @Groesse.
                Global.DAL.excecuteStoredProcedure(clsSQLBefehle.LehrgangDokumentInsertREF, lstParameter);

                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }



        #endregion
    }
}
