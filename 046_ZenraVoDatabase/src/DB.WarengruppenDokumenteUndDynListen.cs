/*
 * Database access for show-inspection texts and notes, inventory booking checks, language lookup,
 * and per-product-group field values, documents and dynamic lists. Each method builds a
 * DataAccessParameterCollection and runs either a parameterised SQL string or a stored procedure
 * through the data-access object, reached here as both da and DAL. Many methods catch exceptions,
 * put the SQL, the parameters and the inputs into the Data dictionary of a GarbeRa object, and
 * pass it to a GarbeRaHandler. Such methods then return a neutral value (false, 0 or null) instead
 * of throwing. The ordering helpers read the dynamic list one position below or above a given
 * Reihenfolge and the current maximum, and alterReihenfolgeOnWarengruppen_DynListen writes a new
 * position.
 */
namespace ZenraVo.Database
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
	using ZenraVo.DAL;
	using GarbeRa;
	using ZenraVo.BLL;

	public partial class DB
    {
		/// <summary>
		/// Overwrites Header and Text of one TBL_BRANDSCHAUTEXTE row chosen by ID. If no row has
		/// that ID, nothing changes and no error is raised here.
		/// </summary>
		public void updateBrandschauHeader_AND_Text(int ID, string header, string Text)
		{
			DataAccessParameterCollection parameters =
				new DataAccessParameterCollection();
			string statement =
				"Update TBL_BRANDSCHAUTEXTE set Header = @Header, Text = @Text where ID = @ID";

			parameters.Add("@ID", ID, System.Data.SqlDbType.Int);
			parameters.Add("@Header", header, System.Data.SqlDbType.VarChar);
			parameters.Add("Text", Text, System.Data.SqlDbType.VarChar);
			this.da.sendStatement(statement, parameters);
		}

		/// <summary>
		/// Returns true when at least one row in TBL_BRANDSCHAUDEFINITION_TEXTE refers to the given
		/// text ID. It loads every matching row and only checks the count, so one reference is
		/// enough.
		/// </summary>
		public bool checkBrandschauTextOnUse(int BranschauTextID)
		{
			DataAccessParameterCollection parameters = 
				new DataAccessParameterCollection();
			string statement =
				"Select * from TBL_BRANDSCHAUDEFINITION_TEXTE where BrandschauTextID = @ID";

			parameters.Add("@ID", BranschauTextID, System.Data.SqlDbType.Int);
			System.Data.DataTable tmpTable = 
				this.da.getDataTable(statement, parameters);
			if (tmpTable.Rows.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Deletes the TBL_BRANDSCHAU row with the given ID, with no check for rows that refer to
		/// it.
		/// </summary>
		public  void deleteBrandschau(int pID)
		{
			DataAccessParameterCollection parameters = 
				new DataAccessParameterCollection();
			string statement =
				"DELETE FROM TBL_BRANDSCHAU WHERE ID = @ID";

			parameters.Add("@ID", pID, System.Data.SqlDbType.Int);
			this.da.sendStatement(statement, parameters);
		}

		/// <summary>
		/// Deletes one text by ID. Callers can use checkBrandschauTextOnUse first to see whether a
		/// definition still refers to the text.
		/// </summary>
		public  void deleteBrandschauText(int pID)
		{
			DataAccessParameterCollection parameters = 
				new DataAccessParameterCollection();
			string statement =
				"Delete from TBL_BRANDSCHAUTEXTE where ID = @ID";

			parameters.Add("@ID", pID, System.Data.SqlDbType.Int);
			this.da.sendStatement(statement, parameters);
		}

		/// <summary>
		/// Deletes a note through a stored procedure. Typ picks which procedure runs, and both
		/// receive the same four parameters, including the user name.
		/// </summary>
		public void deleteBrandschauNotiz(
			int pObjektID, string Brandschaunummer, int pNotizID, string Benutzer, string Typ)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			string statement = "hudiv_deleteBrandschauNotiz";
			// Only the exact string "S" switches to the statement-note procedure. Any other value,
			// null included, keeps the default procedure.
			if (Typ == "S") 
				statement = "hudiv_deleteStellungnameNotiz";

			parameters.Add("@OBJEKTID", pObjektID, System.Data.SqlDbType.Int);
			parameters.Add("@BRANDSCHAUNUMMER", Brandschaunummer, System.Data.SqlDbType.VarChar);
			parameters.Add("@NOTIZID", pNotizID, System.Data.SqlDbType.Int);
			parameters.Add("@BENUTZER", Benutzer, System.Data.SqlDbType.VarChar);
			this.da.excecuteStoredProcedure(statement, parameters);
		}

		/// <summary>
		/// Prüft ob das Inventar auf Ausgebucht steht
		/// </summary>
		/// <param name="InventarID">Inventar Identitäts Nummer</param>
		/// <returns>gibt treu zurück wenn auf ausgebucht</returns>
		public bool checkInventar_OnBuchungen(int InventarID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			// Joins bookings to their positions, so a booking is returned once for every position
			// that carries the inventory ID. Any such booking makes the method return true,
			// whatever the booking's status.
			string statement = 
				"SELECT dbo.bTBL_Buchungen.* "+
				"FROM "+
				"dbo.bTBL_Buchungen INNER JOIN "+
				"bTBL_BUCHUNGEN_POSITIONEN ON dbo.bTBL_Buchungen.ID = "+
				"dbo.bTBL_BUCHUNGEN_POSITIONEN.BuchungsID "+
				"WHERE (dbo.bTBL_BUCHUNGEN_POSITIONEN.InventarID = @INVID)";				

			parameters.Add("@INVID",InventarID,System.Data.SqlDbType.Int);
			System.Data.DataTable table = da.getDataTable(statement,parameters);
			if(table.Rows.Count > 0) return true;
			return false;
		}

		/// <summary>
		/// Asks SQL Server to answer with the literal text 'TRUE' or 'FALSE' rather than a row
		/// count. That lets the scalar string be parsed directly into a bool.
		/// </summary>
		public bool existsObjekt(int pObjektID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			string Statement = 
				"IF EXISTS (SELECT 1 FROM         TBL_OBJEKTE  WHERE     ID = @ID) " +
				"SELECT     'TRUE' ELSE SELECT     'FALSE'";

			parameters.Add("@ID",pObjektID,System.Data.SqlDbType.Int);
			string erg = this.DAL.getScalar(Statement, parameters);
			// Convert.ToBoolean accepts "TRUE" and "FALSE" without regard to case, so the two
			// branches of the IF map to true and false.
			return System.Convert.ToBoolean(erg);

		}

        /// <summary>
        /// Looks up a language ID by name in the cached Global.dtSprachen table. It throws both
        /// when the table is missing and when no row matches, and both cases carry the same
        /// message.
        /// </summary>
        public int getSprachID(string Name)
        {
            if (Global.dtSprachen != null)
            {
                DataRow[] dr;
                // Builds a DataTable.Select filter. A null name becomes an empty string, and
                // single quotes are doubled, so O'Brien is matched as 'O''Brien'. If several rows
                // match, the first one wins.
                dr = Global.dtSprachen.Select("Name = '" + (Name ?? "").Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    string id = dr[0]["ID"].ToString();
                    return System.Convert.ToInt32(id);
                }
                else
                {
                    throw new Exception("Die Tabelle Sprachen muss gefüllt sein");
                }
            }

            throw new Exception("Die Tabelle Sprachen muss gefüllt sein");
        }


        /// <summary>
        /// Returns the field definitions for a product group in mask field order, along with
        /// validation, selection and stored-value data for each field.
        /// </summary>
        public DataTable getWarengruppenFelder(int pWgID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // The mask join also accepts masks whose WarengruppenID is NULL, so masks without a
            // group appear for every group. Regex, selection and stored value are outer-joined, so
            // Wert, Regex and SQLStatement are DBNull when missing. If a field sits on two
            // applicable masks, it appears once per mask.
            string Statement = "SELECT TBL_WARENGRUPPEN.ID, TBL_MASKEN_FELDER.MaskenID, TBL_MASKEN_FELDER.FeldDefinitionenID, TBL_MASKEN_FELDER.ID AS RelationID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.Editierbar, TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.SelectionID, TBL_FELDDEFINITIONEN.MaskenUebergreifend, TBL_FELDDEFINITIONEN.Script, TBL_FELDDEFINITIONEN.AnzahlZeilen, TBL_FELDDEFINITIONEN.maximalebreite, TBL_FELDDEFINITIONEN.CodeFlag, TBL_WARENGRUPPEN_DATEN.Wert, TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_SELEKTIONEN.SQLStatement, TBL_SELEKTIONEN.VisibleColumnNames, TBL_SELEKTIONEN.ColumnNameID, TBL_SELEKTIONEN.ColumnNameValue, dbo.TBL_MASKEN_FELDER.Pflichtfeld FROM TBL_WARENGRUPPEN INNER JOIN TBL_WARENGRUPPENMASKEN ON TBL_WARENGRUPPEN.ID = TBL_WARENGRUPPENMASKEN.WarengruppenID OR TBL_WARENGRUPPENMASKEN.WarengruppenID IS NULL INNER JOIN TBL_MASKEN ON TBL_WARENGRUPPENMASKEN.MaskenID = TBL_MASKEN.ID INNER JOIN TBL_MASKEN_FELDER ON TBL_MASKEN.ID = TBL_MASKEN_FELDER.MaskenID INNER JOIN TBL_FELDDEFINITIONEN ON TBL_MASKEN_FELDER.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID LEFT OUTER JOIN TBL_WARENGRUPPEN_DATEN ON TBL_MASKEN_FELDER.FeldDefinitionenID = TBL_WARENGRUPPEN_DATEN.FeldDefinitionenID AND TBL_WARENGRUPPEN.ID = TBL_WARENGRUPPEN_DATEN.WarengruppenID WHERE (TBL_WARENGRUPPEN.ID = @WGID)  ORDER BY TBL_MASKEN_FELDER.Reihenfolge";

            parameters.Add("@WGID", pWgID, SqlDbType.Int);

            DataTable result = DAL.getDataTable(Statement, parameters);
            return result;

        }
        /// <summary>
        /// Inserts a new value row for one group and one field. There is no existence check, so
        /// callers can call ExistsWertForWarengruppe first and use UpdateWertToWarengruppe when a
        /// row already exists.
        /// </summary>
        public void AddWertToWarengruppe(Int32 pWarengruppenID, Int32 FeldID, string Wert)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Insert into TBL_WARENGRUPPEN_DATEN (WarengruppenID,FelddefinitionenID,Wert) VALUES (@WGID,@FELDID,@WERT)";

            parameters.Add("@WGID", pWarengruppenID, SqlDbType.Int);
            parameters.Add("@FELDID", FeldID, SqlDbType.Int);
            // Wert.ToString() is called on the string itself, so a null Wert throws
            // NullReferenceException before any SQL runs.
            parameters.Add("@WERT", Wert.ToString(), SqlDbType.VarChar);

            this.DAL.sendStatement(statement, parameters);

        }
        /// <summary>
        /// Updates the value of an existing group/field pair. If the pair has no row yet, zero rows
        /// are affected and nothing is inserted.
        /// </summary>
        public void UpdateWertToWarengruppe(Int32 pWarengruppenID, Int32 FeldID, string NewWert)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Update  TBL_WARENGRUPPEN_DATEN set Wert = @WERT where (WarengruppenID = @WGID AND FelddefinitionenID = @FELDID) ";

            parameters.Add("@WGID", pWarengruppenID, SqlDbType.Int);
            parameters.Add("@FELDID", FeldID, SqlDbType.Int);
            parameters.Add("@WERT", NewWert, SqlDbType.VarChar);

            this.DAL.sendStatement(statement, parameters);
        }

        /// <summary>
        /// Removes the stored value of one field for one group. Deleting a pair that has no row is
        /// not an error.
        /// </summary>
        public void DeleteWertFromWarengruppe(int pWarengruppenID, int FeldID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string Statement = "Delete from  TBL_WARENGRUPPEN_DATEN where (WarengruppenID = @WGID AND FelddefinitionenID = @FELDID) ";

            parameters.Add("@WGID", pWarengruppenID, SqlDbType.Int);
            parameters.Add("@FELDID", FeldID, SqlDbType.Int);

            this.DAL.sendStatement(Statement, parameters);


        }
        /// <summary>
        /// The query answers with '1' or '0' as text. That text is turned into an int and then into
        /// a bool, so 1 gives true and 0 gives false.
        /// </summary>
        public bool ExistsWertForWarengruppe(Int32 pWarengruppenID, Int32 pFelddefinitionsID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string Statement = "IF EXISTS (SELECT 1 FROM TBL_WARENGRUPPEN_DATEN where WarengruppenID=@WGID AND FelddefinitionenID = @FELDID) SELECT '1' ELSE SELECT '0' ";

            parameters.Add("@WGID", pWarengruppenID, SqlDbType.Int);
            parameters.Add("@FELDID", pFelddefinitionsID, SqlDbType.Int);

            int result = System.Convert.ToInt32(da.getScalar(Statement, parameters));
            return System.Convert.ToBoolean(result);


        }


        /// <summary>
        /// Reads a file from disk, stores its bytes together with a readable size and an optional
        /// GIF thumbnail through a stored procedure, and links the result to the product group.
        /// Failures are logged through GarbeRaHandler and are not rethrown, so the method returns
        /// normally even when nothing was stored.
        /// </summary>
        public void insertWarengruppeDokument(int warengruppenID,
         string strBeschreibung, Int32 DokumentenartID,
        bool pWarengruppenvererbung, string strDateiName, string strDateiPfad,
         Bitmap bmpThump, Int32 pBenutzerID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            try
            {
                parameters.Add("@WarengruppenID", warengruppenID, SqlDbType.Int);
                parameters.Add("@Name", strDateiName, SqlDbType.VarChar);
                parameters.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
                parameters.Add("@DokumentenartID", DokumentenartID, SqlDbType.Int);
                parameters.Add("@pWarengruppenvererbung", pWarengruppenvererbung, SqlDbType.Bit);

                // The whole file is loaded into one byte array in a single Read call. Its length
                // is therefore limited by the stream length and by available memory.
                FileStream fileStream = new FileStream(strDateiPfad, FileMode.Open, FileAccess.Read);

                //Setze ein Byte-Feld mit der Länge der Datei
                Byte[] binary = new Byte[fileStream.Length];

                //Lesen der Datei, Länge beachten
                fileStream.Read(binary, 0, binary.Length);

                //Datei schließen
                fileStream.Close();

                // Bestimmung der Größe der Datei
                long FileSize = binary.Length;
                string strSize = "";
                // Picks the largest unit the size reaches, dividing by a double so decimals
                // survive. For example, 1536 bytes gives 1.50 KB, 5242880 gives 5.00 MB, and 500
                // gives 500 bytes.
                if (FileSize >= 1024 * 1024 * 1024) strSize = String.Format("{0:########0.00} GB", (FileSize / (1024.0 * 1024 * 1024)));
                else if (FileSize >= 1024 * 1024) strSize = String.Format("{0:####0.00} MB", (FileSize / (1024.0 * 1024)));
                else if (FileSize >= 1024) strSize = String.Format("{0:####0.00} KB", (FileSize / 1024.0));
                else strSize = String.Format("{0} bytes", FileSize);

                parameters.Add("@Daten", binary, SqlDbType.Image);
                parameters.Add("@Groesse", strSize, SqlDbType.VarChar);

                //abfrage ob eine Thumbnail vorhanden ist
                String query;


                // With no thumbnail, @Thumbdaten is sent as DBNull, so the procedure always
                // receives the same set of parameters.
                if (bmpThump != null)
                {
                    //Thumbnail in einen MemoryStream kopieren
                    MemoryStream memstream = new MemoryStream();
                    bmpThump.Save(memstream, ImageFormat.Gif);

                    //ein Byte-Feld bekommt den Inhalt des Thumbnails überreicht
                    Byte[] tmpThumb = memstream.ToArray();
                    // The bitmap passed by the caller is disposed here. Callers must not use it
                    // after this call.
                    bmpThump.Dispose();
                    memstream.Close();

                    parameters.Add("@Thumbdaten", tmpThumb, SqlDbType.Image);
                }
                else
                {
                    parameters.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
                }
                parameters.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                query = "hudiv_addWarengruppe_Dokument";

                da.excecuteStoredProcedure(query, parameters);
            }
            catch (Exception ex)
            {
                // Stores the exception together with the procedure name, the parameter collection
                // and the non-null inputs. The handler therefore sees enough context to reproduce
                // the call.
                GarbeRa handler = new GarbeRa(ex.Message, GarbeRaLevel.Hoch, ex);
                handler.Data.Add("StoredProcedure", "hudiv_addWarengruppe_Dokument");
                handler.Data.Add("Parameter", parameters);
                handler.Data.Add("WarengruppenID", warengruppenID);
                if (strBeschreibung != null)
                    handler.Data.Add("strBeschreibung", strBeschreibung);
                handler.Data.Add("strDokumentenartID", DokumentenartID);
                if (strDateiName != null)
                    handler.Data.Add("strDateiName", strDateiName);
                if (strDateiPfad != null)
                    handler.Data.Add("strDateiPfad", strDateiPfad);
                handler.Data.Add("pBenutzerID", pBenutzerID);
                new GarbeRaHandler().Handle(handler);
            }
        }

        public bool insertWarengruppeDokument_Ref(Int32 WarengruppenID, string strBeschreibung, Int32 DokumentenartID,
             bool pUnterWGvererbung, string strDateiName, string strDateiPfad, Bitmap bmpThump, Int32 pBenutzerID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);
            parameters.Add("@Name", strDateiName, SqlDbType.VarChar);
            parameters.Add("@Beschreibung", strBeschreibung, SqlDbType.VarChar);
            parameters.Add("@DokumentenartID", DokumentenartID, SqlDbType.Int);
            parameters.Add("@Warengruppenvererbung", pUnterWGvererbung, SqlDbType.Bit);
            parameters.Add("@PFAD", strDateiPfad, SqlDbType.VarChar);

            //abfrage ob eine Thumbnail vorhanden ist
            String query;


            // The thumbnail is handled the same way as in insertWarengruppeDokument. It is saved
            // as GIF, the caller's bitmap is disposed, and DBNull is sent when there is none.
            if (bmpThump != null)
            {
                //Thumbnail in einen MemoryStream kopieren
                MemoryStream memstream = new MemoryStream();
                bmpThump.Save(memstream, ImageFormat.Gif);

                //ein Byte-Feld bekommt den Inhalt des Thumbnails überreicht
                Byte[] tmpThumb = memstream.ToArray();
                bmpThump.Dispose();
                memstream.Close();

                parameters.Add("@Thumbdaten", tmpThumb, SqlDbType.Image);
            }
            else
            {
                parameters.Add("@Thumbdaten", System.DBNull.Value, SqlDbType.Image);
            }
            parameters.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
            query = "hudiv_addWarengruppe_Dokument_REF";

            da.excecuteStoredProcedure(query, parameters);
            // The method returns true whenever it returns at all, because a failure surfaces as an
            // exception instead of false.
            return true;
        }
        /// <summary>
        /// Lists the documents linked directly to one product group, with their type name and the
        /// Startbild flag exposed as Artikelbild. The inner join on the document type drops any
        /// link whose DokumentenartID has no match.
        /// </summary>
        public DataTable getWarengruppenDokumente(Int32 pWGID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string Statement = "SELECT TBL_DOKUMENTE.ID, TBL_DOKUMENTE.Name,TBL_DOKUMENTE.Beschreibung, TBL_DOKUMENTE.Groesse,TBL_DOKUMENTE.Thumbdaten,TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart, TBL_WARENGRUPPEN_DOKUMENTE.Startbild as Artikelbild FROM TBL_DOKUMENTE INNER JOIN TBL_WARENGRUPPEN_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_WARENGRUPPEN_DOKUMENTE.DokumentID INNER JOIN TBL_DOKUMENTE_ARTEN ON TBL_WARENGRUPPEN_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID WHERE (TBL_WARENGRUPPEN_DOKUMENTE.WarengruppenID = @WGID)";
            parameters.Add("@WGID", pWGID, System.Data.SqlDbType.Int);
            return da.getDataTable(Statement, parameters);
        }
        /// <summary>
        /// Returns true only when a link row exists and its Startbild text parses as true. An empty
        /// or null scalar, meaning no row or a NULL value, gives false.
        /// </summary>
        public bool checkDokumentOnStartbild_Warengruppe(int iDokumentID, int WarengruppenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string Statement = "Select Startbild from TBL_WARENGRUPPEN_DOKUMENTE where WarengruppenID = @WGID AND DokumentID = @DOKUMENTID";
            parameters.Add("@WGID", WarengruppenID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDokumentID, SqlDbType.Int);

            string result = this.da.getScalar(Statement, parameters);
            // The null and blank guard keeps Convert.ToBoolean from failing on an empty string
            // when no link row exists.
            if (result != null && result.Trim().Length > 0)
            {
                return System.Convert.ToBoolean(result);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Changes the document type of one document inside one product group. The same document
        /// linked to other groups is left unchanged.
        /// </summary>
        public void updateWarengruppenDokumentenart(int WarengruppenID, int iDateiID, int iDokumentenartID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "UPDATE TBL_WARENGRUPPEN_DOKUMENTE " +
                 " SET DokumentenartID = @DOKUMENTENARTID " +
                 "WHERE DOKUMENTID = @DOKUMENTID AND WARENGRUPPENID = @WarengruppenID";

            parameters.Add("@DOKUMENTENARTID", iDokumentenartID, SqlDbType.Int);
            parameters.Add("@DOKUMENTID", iDateiID, SqlDbType.Int);
            parameters.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);

            da.sendStatement(statement, parameters);
        }
        /// <summary>
        /// Sets the UnterWGVererbung bit for one document link. getWarengruppenDokumente_vererbt
        /// only returns links where this bit is 1.
        /// </summary>
        public  void updateWarengruppendokumenteVererbung(int pWarengruppenID, int DokumentID,
             bool pWarengruppenvererbung)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "update TBL_WARENGRUPPEN_DOKUMENTE " +
                "set UnterWGVererbung = @UWGVERERBUNG " +
                "where DOKUMENTID = @DOKUMENTID AND WARENGRUPPENID = @WarengruppenID";
            parameters.Add("@UWGVERERBUNG", pWarengruppenvererbung, SqlDbType.Bit);
            parameters.Add("@DOKUMENTID", DokumentID, SqlDbType.Int);
            parameters.Add("@WarengruppenID", pWarengruppenID, SqlDbType.Int);
            da.sendStatement(statement, parameters);
        }


        /// <summary>
        /// Reads the UnterWGVererbung flag of one link. The scalar text is passed directly to
        /// Convert.ToBoolean, so this method expects the link row to exist.
        /// </summary>
        public bool getWarengruppeDokumenteVererbung(int WarengruppenID, int DokumentID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Select UnterWGVererbung from TBL_WARENGRUPPEN_DOKUMENTE where DOKUMENTID = @DOKUMENTID AND WARENGRUPPENID = @WarengruppenID";
            parameters.Add("@DOKUMENTID", DokumentID, SqlDbType.Int);
            parameters.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);

            string result = da.getScalar(statement, parameters);
            return System.Convert.ToBoolean(result);
        }

        /// <summary>
        /// Returns the documents of several product groups that are marked for inheritance
        /// (UnterWGVererbung = 1). The group IDs come in as one comma-separated string.
        /// </summary>
        public System.Data.DataTable getWarengruppenDokumente_vererbt(string WarengruppenIDs)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            List<string> idNames = new List<string>();
            if (WarengruppenIDs != null)
            {
                // Each part that parses as an int becomes its own numbered parameter, and parts
                // that do not parse are skipped. For example, "3, x,7" yields @WGID0 = 3 and
                // @WGID1 = 7.
                foreach (string part in WarengruppenIDs.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), out id))
                    {
                        string name = "@WGID" + idNames.Count;
                        parameters.Add(name, id, SqlDbType.Int);
                        idNames.Add(name);
                    }
                }
            }
            // If no valid ID was found, the list becomes NULL. IN (NULL) matches nothing, so an
            // empty or null input returns an empty table instead of a syntax error.
            string idList = idNames.Count > 0 ? string.Join(",", idNames.ToArray()) : "NULL";

            // Only parameter names are spliced into the SQL text, never the caller's raw input.
            // The WarengruppenID column is included so rows from different groups can be told
            // apart.
            string statement = "SELECT TBL_WARENGRUPPEN_DOKUMENTE.WARENGRUPPENID as WarengruppenID, TBL_DOKUMENTE.ID, TBL_DOKUMENTE.Name,TBL_DOKUMENTE.Beschreibung, TBL_DOKUMENTE.Groesse,TBL_DOKUMENTE.Thumbdaten,TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart, TBL_WARENGRUPPEN_DOKUMENTE.Startbild as Artikelbild FROM TBL_DOKUMENTE INNER JOIN TBL_WARENGRUPPEN_DOKUMENTE ON TBL_DOKUMENTE.ID = TBL_WARENGRUPPEN_DOKUMENTE.DokumentID INNER JOIN TBL_DOKUMENTE_ARTEN ON TBL_WARENGRUPPEN_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID WHERE (TBL_WARENGRUPPEN_DOKUMENTE.WarengruppenID in (" + idList + ")) AND TBL_WARENGRUPPEN_DOKUMENTE.UnterWGVererbung = 1";
            return this.da.getDataTable(statement, parameters);
        }
        /// <summary>
        /// Removes one dynamic list from a product group and returns true on success. On an
        /// exception it logs the SQL, the parameters and the inputs, and returns false.
        /// </summary>
        public  bool deleteDynListenFromWarengruppe(Int32 pWarengruppenID,
                    Int32 dynListenID)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Delete from dbo.TBL_WARENGRUPPEN_DYNLISTEN " +
                     "where WarengruppenID = @WARENGRUPPENID and DynlistenID = @DYNLISTENID";
            try
            {
                parameters.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
                parameters.Add("@DYNLISTENID", dynListenID, SqlDbType.Int);
                this.DAL.sendStatement(statement, parameters);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa handler = new GarbeRa(ex.Message, GarbeRaLevel.Hoch, ex);
                handler.Data.Add("SQL", statement);
                handler.Data.Add("Parameter", parameters);
                // The dynamic list ID is recorded in the log under the key "MaskenID".
                handler.Data.Add("MaskenID", dynListenID);
                handler.Data.Add("WarengruppenID", pWarengruppenID);
                new GarbeRaHandler().Handle(handler);
                return false;
            }

        }
        /// <summary>
        /// Writes a new Reihenfolge for one group/list pair without touching the other entries. Any
        /// renumbering of neighbours is left to the caller, and errors are only logged.
        /// </summary>
        public void alterReihenfolgeOnWarengruppen_DynListen(
                  Int32 pWarengruppenID, Int32 pDynlistenID, Int32 reihenfolge)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Update " +
                                     " dbo.TBL_Warengruppen_DYNLISTEN " +
                                     "set Reihenfolge = @REIHENFOLGE " +
                                     "WHERE WarengruppenID = @WARENGRUPPEID AND " +
                                     "  DynlistenID = @DynlistenID";

            try
            {

                parameters.Add("@WARENGRUPPEID", pWarengruppenID, SqlDbType.Int);
                parameters.Add("@DynlistenID", pDynlistenID, SqlDbType.Int);
                parameters.Add("@REIHENFOLGE", reihenfolge, SqlDbType.Int);

                this.DAL.sendStatement(statement, parameters);
            }
            catch (Exception ex)
            {
                GarbeRa handler = new GarbeRa(ex.Message, GarbeRaLevel.Hoch, ex);
                handler.Data.Add("SQL", statement);
                handler.Data.Add("Parameter", parameters);
                handler.Data.Add("WARENGRUPPEID", pWarengruppenID);
                handler.Data.Add("DynlistenID", pDynlistenID);
                handler.Data.Add("neueReihenfolge", reihenfolge);
                new GarbeRaHandler().Handle(handler);
            }


        }
        /// <summary>
        /// Lists the dynamic lists keyed by WarengruppenID or InventarID that are not yet assigned
        /// to the given group, which makes them candidates to add.
        /// </summary>
        public  DataTable getExtraDynListenByWarengruppenID(Int32 pWarengruppenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = " SELECT " +
                    "    ID, Tabelle, PK, Bezeichnung " +
                    " FROM dbo.TBL_DYNLISTEN WHERE (PK = 'WarengruppenID' OR PK = 'InventarID') " +
                    " AND (ID NOT IN " +
                    " (SELECT " +
                    "    DynlistenID FROM " +
                    " dbo.TBL_Warengruppen_DYNLISTEN AS TBL_WARENGRUPPEN_DYNLISTEN " +
                    " WHERE (WarengruppenID = @WGID)))";
            try
            {
                parameters.Add("@WGID", pWarengruppenID, SqlDbType.Int);

                return this.DAL.getDataTable(statement, parameters);
            }
            catch (Exception ex)
            {
                // On failure this builds a warning-level GarbeRa object and returns null. Unlike
                // the other catch blocks here, it does not pass the object to a GarbeRaHandler.
                GarbeRa handler = 
                    new GarbeRa(ex.Message, 
                    GarbeRaLevel.Warnung, ex);
                handler.Data.Add("SQL", statement);
                handler.Data.Add("Parameter", parameters);
                handler.Data.Add("@WGID", pWarengruppenID);
                return null;
            }
        }
        /// <summary>
        /// Finds the group's dynamic list one position lower. For example, aktuelleReihenfolge 3
        /// looks for Reihenfolge 2. It returns null when no row has that position or when the query
        /// fails.
        /// </summary>
        public  DataRow getNiedrigereReihenfolgeOnDynListen_Warengruppen(
                  Int32 pWarengruppenID, Int32 aktuelleReihenfolge)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Select * from " +
                                    " dbo.TBL_Warengruppen_DYNLISTEN  " +
                              " WHERE  WarengruppenID = @pWarengruppenID AND  Reihenfolge = @VORHERIGEREIHENFOLGE";
            try
            {
                parameters.Add("@pWarengruppenID", pWarengruppenID, SqlDbType.Int);
                parameters.Add("@VORHERIGEREIHENFOLGE", (aktuelleReihenfolge - 1), SqlDbType.Int);

                DataTable tmpDt = this.DAL.getDataTable(statement, parameters);
                // If two lists share the target position, only the first returned row is used.
                if (tmpDt.Rows.Count > 0)
                {
                    return tmpDt.Rows[0];
                }
                                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                GarbeRa handler = new GarbeRa(ex.Message, GarbeRaLevel.Mittel, ex);
                handler.Data.Add("SQL", statement);
                handler.Data.Add("Parameter", parameters);
                handler.Data.Add("WarengruppenID", pWarengruppenID);
                handler.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                new GarbeRaHandler().Handle(handler);
                return null;
            }
        }
        /// <summary>
        /// Returns the highest Reihenfolge used by the group's dynamic lists, or 0 when the scalar
        /// text is empty or the query fails.
        /// </summary>
        public  int gethoechsteReihenfolgeOnWarengruppenDynamisscheListen(Int32 pWarengruppenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Select max(Reihenfolge) from " +
                                   "dbo.TBL_Warengruppen_DYNLISTEN " +
                                    "where WarengruppenID = @WarengruppenID";
            try
            {
                parameters.Add("@WarengruppenID", pWarengruppenID, System.Data.SqlDbType.Int);
                string ok = this.DAL.getScalar(statement, parameters);

                // MAX over no rows gives SQL NULL. An empty result string is mapped to 0 here
                // rather than converted.
                if (!ok.Equals(""))
                {
                    return System.Convert.ToInt32(ok);
                }
                                else
                {
                    return 0;
                }

            }
            catch (Exception ex)
            {
                GarbeRa handler = new GarbeRa(ex.Message, GarbeRaLevel.Mittel, ex);
                handler.Data.Add("SQL", statement);
                handler.Data.Add("Parameter", parameters);
                handler.Data.Add("WarengruppenID", pWarengruppenID);
                new GarbeRaHandler().Handle(handler);
                return 0;
            }



        }
        /// <summary>
        /// Finds the group's dynamic list one position higher (aktuelleReihenfolge + 1).
        /// </summary>
        public  DataRow getHoehereReihenfolgeOnDyListen_Warengruppen(Int32 pWarengruppenID, Int32 aktuelleReihenfolge)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Select * from " +
                                   " dbo.TBL_WARENGRUPPEN_DYNLISTEN " +
                             "WHERE WarengruppenID = @WARENGRUPEID " +
                             "AND Reihenfolge = @NAECHSTEREIHENFOLGE";

            try
            {
                parameters.Add("@WARENGRUPEID", pWarengruppenID, SqlDbType.Int);
                parameters.Add("@NAECHSTEREIHENFOLGE", (aktuelleReihenfolge + 1), System.Data.SqlDbType.Int);

                // When no row has that position, Rows[0] throws. The catch block then logs the
                // lookup and returns null, the same result the lower-neighbour lookup gives
                // without an exception.
                return this.DAL.getDataTable(statement, parameters).Rows[0];

            }
            catch (Exception ex)
            {
                GarbeRa handler = new GarbeRa(ex.Message, GarbeRaLevel.Mittel, ex);
                handler.Data.Add("SQL", statement);
                handler.Data.Add("Parameter", parameters);
                handler.Data.Add("WARENGRUPPEID", pWarengruppenID);
                handler.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                new GarbeRaHandler().Handle(handler);
                return null;
            }

        }
        /// <summary>
        /// Links a dynamic list to a product group at the given position. It returns true on
        /// success, and false after logging when the insert fails, for example when the database
        /// rejects the row.
        /// </summary>
        public  bool addDynListenToWarengruppe(Int32 pWarengruppenID,
            Int32 dynamischeListenID, Int32 Reihenfolge)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "Insert into " +
                                  " dbo.TBL_WARENGRUPPEN_DYNLISTEN " +
                                   "(WARENGRUPPENID, DynlistenID, Reihenfolge) VALUES " +
                                  "(@WARENGRUPPENID,@DYNLISTENID, @REIHENFOLGE)";

            try
            {
                parameters.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
                parameters.Add("@DYNLISTENID", dynamischeListenID, SqlDbType.Int);
                parameters.Add("@REIHENFOLGE", Reihenfolge, SqlDbType.Int);


                this.DAL.sendStatement(statement, parameters);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa handler = new GarbeRa(ex.Message, GarbeRaLevel.Hoch, ex);
                handler.Data.Add("SQL", statement);
                handler.Data.Add("Parameter", parameters);
                handler.Data.Add("DynlistenID", dynamischeListenID);
                handler.Data.Add("Reihenfolge", Reihenfolge);
                handler.Data.Add("WARENGRUPPENID", pWarengruppenID);
                new GarbeRaHandler().Handle(handler);
                return false;
            }


        }
    }
}
