/*
 * Manages the documents attached to a Dienstbuch entry. Metadata and thumbnails come back as
 * DataTables, file content only through getDienstbuchDokument. Updates and deletes send one
 * statement each through Global.DAL. The two insert methods instead call stored procedures, whose
 * names are kept in clsSQLBefehle. One insert stores the file bytes, the other only the file path.
 * Both inserts report failure as false instead of throwing.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace WelsaLia.BLL.Zugriff
{
    class clsDienstbuchDokumente
    {
        #region Get Methoden

        /// <summary>
        /// The result has one row per document linked to the Dienstbuch, with thumbnail and
        /// document type but without the file content.
        /// </summary>
        public static DataTable getDienstbuchDokumente(object DienstbuchID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@DienstbuchID", DienstbuchID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstbuchDokumenteGetByDienstbuchID, parameter);

            return dt;
        }

        /// <summary>
        /// Reads MOD_DB_DOKUMENTE directly, including Daten and Referenz. The link table is not
        /// involved, so the row is returned even if no Dienstbuch link exists.
        /// </summary>
        public static DataTable getDienstbuchDokument(int strDateiID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@ID", strDateiID, SqlDbType.Int);
            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstbuchDokumentGetByID, parameter);
            return dt;
        }

        /// <summary>
        /// The statement uses inner joins, so a document with no link row or with an unknown type
        /// returns an empty table.
        /// </summary>
        public static DataTable getDienstbuchDokumentInfo(int strDateiID)
        {
            DataTable dt = new DataTable();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@ID", strDateiID, SqlDbType.Int);
            dt = Global.DAL.getDataTable(clsSQLBefehle.DienstbuchDokumentGetByIDInfo, parameter);
            return dt;
        }


        #endregion

        #region Delete Methoden

        /// <summary>
        /// Removes only the row in MOD_DB_DIENSTBUCH_DOKUMENTE whose ID matches. The
        /// MOD_DB_DOKUMENTE row is not touched by this statement.
        /// </summary>
        public static void deleteDienstbuchDokument(int strDateiID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@ID", strDateiID, SqlDbType.Int);

            Global.DAL.ExecuteNonQuery(clsSQLBefehle.DienstbuchDokumentDeleteByID, parameter);
        }

        #endregion

        #region Update Methoden
        
        public static void updateDokumentenBeschreibung(int strDateiID, string strBeschreibung)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@BESCHREIBUNG", strBeschreibung, SqlDbType.VarChar);
            parameter.Add("@ID", strDateiID, SqlDbType.Int);

            Global.DAL.ExecuteNonQuery(clsSQLBefehle.DienstbuchDokumentUpdateBeschreibung, parameter);
        }

        /// <summary>
        /// Rewrites the type and the Dienstbuch on every link row of this document. This can also
        /// move the document to another Dienstbuch.
        /// </summary>
        public static void updateDokumentenart(int iDateiID, int iDokumentenartID, object DienstbuchID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@DOKUMENTENARTID", iDokumentenartID, SqlDbType.Int);
            parameter.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);
            parameter.Add("@DienstbuchID", DienstbuchID, SqlDbType.Int);

            Global.DAL.ExecuteNonQuery(clsSQLBefehle.DienstbuchDokumentUpdateDokumentenart, parameter);
        }

        #endregion

        #region Insert Methoden

        public static bool insertDienstbuchDokument(object DienstbuchID, string strBeschreibung, int strDokumentenartID, string strDateiName, string strDateiPfad, System.Drawing.Bitmap bmpThump, int pBenutzerID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            try
            {
                parameter.Add("@DienstbuchID", DienstbuchID, SqlDbType.Int);
                parameter.Add("@Name", strDateiName, SqlDbType.VarChar);
                parameter.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
                parameter.Add("@DokumentenartID", strDokumentenartID, SqlDbType.Int);

                // The file is opened read-only and closed right after reading, before any database
                // work starts.
                System.IO.FileStream fs = new System.IO.FileStream(strDateiPfad, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();
                long dateigroesse = bytes.Length;
                string groesseText = "";
                // The size text uses binary units. For example, 1,572,864 bytes is at least
                // 1,048,576, giving 1.5 and the text "1.50 MB". 2,048 bytes gives "2.00 KB", and
                // 500 bytes gives "500 bytes". The decimal separator follows the current culture.
                if (dateigroesse >= (1024 * 1024 * 1024))
                    groesseText = string.Format("{0:########0.00} GB", ((double)dateigroesse / 1073741824));
                else if (dateigroesse >= (1024 * 1024))
                    groesseText = string.Format("{0:####0.00} MB", ((double)dateigroesse / 1048576));
                else if (dateigroesse >= 1024)
                    groesseText = string.Format("{0:####0.00} KB", ((double)dateigroesse / 1024));
                else
                    groesseText = string.Format("{0} bytes", dateigroesse);
                parameter.Add("@Daten", bytes, SqlDbType.Image);
                parameter.Add("@Groesse", groesseText, SqlDbType.VarChar);
                if (bmpThump != null)
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    // The thumbnail is stored as GIF, whatever format the bitmap was loaded from.
                    bmpThump.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    byte[] bytBild = ms.GetBuffer();
                    // The method disposes the caller's bitmap. It must not be used after this
                    // call, and the caller should not dispose it a second time.
                    bmpThump.Dispose();
                    ms.Close();

                    parameter.Add("@Thumbdaten", bytBild, SqlDbType.Image);
                }
                else
                {
                    // Without a thumbnail, the parameter is still added, with DBNull, so the
                    // stored procedure always receives @Thumbdaten.
                    parameter.Add("@Thumbdaten", DBNull.Value, SqlDbType.Image);
                }

                parameter.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

                Global.DAL.excecuteStoredProcedure(clsSQLBefehle.DienstbuchDokumentInsert, parameter);

                return true;
            }
            catch (Exception)
            {
                // Any exception ends up here. The bitmap may not have been disposed if the failure
                // happened before the thumbnail step.
                return false;
            }
        }

        public static bool insertDienstbuchDokument_Ref(object DienstbuchID, string strBeschreibung, int strDokumentenartID, string strDateiName, string strDateiPfad, System.Drawing.Bitmap bmpThump, int pBenutzerID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            try
            {
                parameter.Add("@DienstbuchID", DienstbuchID, SqlDbType.Int);
                parameter.Add("@Name", strDateiName, SqlDbType.VarChar);
                parameter.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
                parameter.Add("@DokumentenartID", strDokumentenartID, SqlDbType.Int);
                // The path is stored as given. This method does not check that the file exists.
                parameter.Add("@PFAD", strDateiPfad, SqlDbType.VarChar);

                if (bmpThump != null)
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    bmpThump.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    byte[] bytBild = ms.GetBuffer();
                    bmpThump.Dispose();
                    ms.Close();

                    parameter.Add("@Thumbdaten", bytBild, SqlDbType.Image);
                }
                else
                {
                    parameter.Add("@Thumbdaten", DBNull.Value, SqlDbType.Image);
                }

                parameter.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

                Global.DAL.excecuteStoredProcedure(clsSQLBefehle.DienstbuchDokumentInsertREF, parameter);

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
