/*
 * Reads and writes the qualification catalogue, staff members' qualifications, the course
 * catalogue (Lehrgänge) and staff members' course results, all through the dal data-access object.
 * Qualification lookups read the shared Global.dtQualifikationen table, which is used after
 * fillDataTables is called, and build parent/child objects by recursing over ParentID. Course
 * objects are loaded one ID at a time through getLehrgang, and the function-to-course links are
 * kept in Global.dtFunktionLehrgaenge once loaded. Per-person lists come back either as raw query
 * tables or as new tables whose rows are rewritten into display text. addLehrgang_toPersonal needs
 * its three statements to run in order: the insert, then the user name lookup, then the history
 * row.
 */
using System;
using System.Data;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        /// <summary>
        /// Joins the catalogue with one person's qualification rows and copies each row into a new
        /// five-column table of display text. Dates become short date strings in the current
        /// culture. A missing ErneuertAm becomes an empty string, and a missing AblaufDatum becomes
        /// the text "nicht begrenzt".
        /// </summary>
        public DataTable getQualifikationen_for_Personal_Datatable(Personal Personal)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            String sqlStatement = "SELECT pTBL_QUALIFIKATIONEN.ID, pTBL_QUALIFIKATIONEN.Bezeichnung, pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm, pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm, pTBL_QUALIFIKATIONEN.Gueltigkeit, "
            + " pTBL_PERSONAL_QUALIFIKATIONEN.AblaufDatum "
            + " FROM pTBL_QUALIFIKATIONEN INNER JOIN "
            + " pTBL_PERSONAL_QUALIFIKATIONEN ON pTBL_QUALIFIKATIONEN.ID = pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID "
            + " WHERE (pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID = @PersonalID)";
            // Personal.ID is read here, so a null Personal throws before any query runs.
            Params.Add("@PersonalID", Personal.ID, SqlDbType.Int);

            DataTable dtSource = dal.getDataTable(sqlStatement, Params);

            // Columns added by name alone get type String, so every value in this table is text,
            // including ID.
            DataTable dtDestination = new DataTable();
            dtDestination.Columns.Add("ID");
            dtDestination.Columns.Add("Bezeichnung");
            dtDestination.Columns.Add("ErworbenAm");
            dtDestination.Columns.Add("ErneuertAm");
            dtDestination.Columns.Add("GueltigBis");

            foreach (DataRow Row in dtSource.Rows)
            {
                // Rows.Add fills the row by position, so the slots must follow the column order
                // ID, Bezeichnung, ErworbenAm, ErneuertAm, GueltigBis.
                object[] aValue = new object[5];

                aValue[0] = Row["ID"].ToString();
                aValue[1] = Row["Bezeichnung"].ToString();
                // ErworbenAm has no DBNull check. A missing value would reach Convert.ToDateTime
                // as an empty string and throw, so every person row must carry an acquisition
                // date.
                aValue[2] = Convert.ToDateTime(Row["ErworbenAm"].ToString()).ToShortDateString();
                if (Row["ErneuertAm"] == DBNull.Value)
                    aValue[3] = "";
                else
                    aValue[3] = Convert.ToDateTime(Row["ErneuertAm"].ToString()).ToShortDateString();

                // The expiry shown is the stored AblaufDatum of the person row. It is not worked
                // out here from the catalogue's Gueltigkeit.
                if (Row["AblaufDatum"] != DBNull.Value)
                {
                    DateTime Date = Convert.ToDateTime(Row["AblaufDatum"].ToString());
                    aValue[4] = Date.ToShortDateString();
                }
                else
                    aValue[4] = "nicht begrenzt";

                dtDestination.Rows.Add(aValue);
            }

            // The name is set on the finished table and is the only name the caller sees for it.
            dtDestination.TableName = "TBL_QUALIFIKATIONEN";

            return dtDestination;
        }

        /// <summary>
        /// liefert die Qualifikationen eines Mitarbeiters
        /// inklusive der untergeordneten Qualifikationen zurueck
        /// </summary>
        /// <param name="PersonalID">ID des Mitarbeiters</param>
        /// <returns>QualifikationsCollection</returns>
        /// 
        public QualifikationsDictionary getQualifikationenforPersonal(int PersonalID)
        {
            //Eine Qualifikation, die geschrieben ist gibt es NICHT 
            //im Gegensatz zu einer Abschulung, die eine Qualifikation
            //gueltig macht.

            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // Only ID is used from each row. Each ID goes through getQualifikation, so every
            // returned object carries its own subtree of child qualifications.
            String sqlStatement = "SELECT dbo.pTBL_QUALIFIKATIONEN.ID, dbo.pTBL_QUALIFIKATIONEN.ParentID,dbo.pTBL_QUALIFIKATIONEN.Bezeichnung "
                                + "FROM dbo.pTBL_PERSONAL_QUALIFIKATIONEN "
                                + "INNER JOIN dbo.pTBL_QUALIFIKATIONEN "
                                + "ON dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = dbo.pTBL_QUALIFIKATIONEN.ID "
                                + "WHERE (dbo.pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID = @PersonalID)";

            Params.Add("@PersonalID", PersonalID, SqlDbType.Int);
            DataTable myTable = this.dal.getDataTable(sqlStatement, Params);

            // The dictionary is keyed by qualification ID. If an ID is missing from the shared
            // Global.dtQualifikationen table, getQualifikation returns null and reading
            // Qualifikation.ID in the loop throws.
            QualifikationsDictionary PersonalQualifikationsCollection = new QualifikationsDictionary();
            //Gefundene Qualifikationen durchlaufen
            foreach (DataRow Row in myTable.Rows)
            {
                //Qualifikations-Objekt einladen
                Qualifikation Qualifikation = getQualifikation(Convert.ToInt32(Row["ID"]));

                //Qualifikation in die Collection stecken
                PersonalQualifikationsCollection.Add(Qualifikation.ID, Qualifikation);
            }
            // A person with no qualification rows gets an empty dictionary, not null.
            return PersonalQualifikationsCollection;
        }

        /// <summary>
        /// Works like getQualifikationenforPersonal but keeps only qualifications that count as
        /// valid at the moment of the call. The result holds each object from getQualifikation,
        /// with its subtree.
        /// </summary>
        public QualifikationsDictionary getQualifikationenforPersonal_Gueltig(int PersonalID)
        {
            //Eine Qualifikation, die geschrieben ist gibt es NICHT 
            //im Gegensatz zu einer Abschulung, die eine Qualifikation
            //gueltig macht.

            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // In SQL, AND binds tighter than OR, so the filter reads as (this person AND acquired
            // by now AND catalogue Gueltigkeit IS NULL) OR (this person AND acquired by now AND
            // now before Ablaufdatum). Example: a qualification acquired last month whose
            // Ablaufdatum was yesterday is dropped if it has a Gueltigkeit, but kept if its
            // Gueltigkeit is NULL.
            String sqlStatement = "SELECT pTBL_QUALIFIKATIONEN.ID, pTBL_QUALIFIKATIONEN.ParentID, pTBL_QUALIFIKATIONEN.Bezeichnung "
                                + "FROM pTBL_PERSONAL_QUALIFIKATIONEN "
                                    + "INNER JOIN pTBL_QUALIFIKATIONEN "
                                        + "ON pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID = pTBL_QUALIFIKATIONEN.ID "
                                        + "WHERE (pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID = @PersonalID) "
                                            + "AND (pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm <= @HEUTE) "
                                            + "AND (pTBL_QUALIFIKATIONEN.Gueltigkeit IS NULL) "
                            + "OR (pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID = @PersonalID) "
                                + "AND (pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm <= @HEUTE) "
                                + "AND (@HEUTE < pTBL_PERSONAL_QUALIFIKATIONEN.Ablaufdatum)";

            Params.Add("@PersonalID", PersonalID, SqlDbType.Int);
            // @HEUTE is the application's local DateTime.Now, including the time of day, and the
            // same value serves both comparisons.
            Params.Add("@HEUTE", DateTime.Now, SqlDbType.DateTime);
            DataTable myTable = this.dal.getDataTable(sqlStatement, Params);

            QualifikationsDictionary PersonalQualifikationsCollection = new QualifikationsDictionary();
            //Gefundene Qualifikationen durchlaufen
            foreach (DataRow Row in myTable.Rows)
            {
                //Qualifikations-Objekt einladen
                Qualifikation Qualifikation = getQualifikation(Convert.ToInt32(Row["ID"]));

                //Qualifikation in die Collection stecken
                PersonalQualifikationsCollection.Add(Qualifikation.ID, Qualifikation);
            }
            return PersonalQualifikationsCollection;
        }

        /// <summary>
        /// Returns the newest LastChanged value of the qualification catalogue as text. Equal
        /// values give equal strings, so callers can compare the text with an earlier result.
        /// </summary>
        public string GetQualifikationenTimeStamp()
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT TOP 1 LastChanged FROM pTBL_QUALIFIKATIONEN ORDER BY LastChanged DESC";


            // The scalar is cast to a byte array and its first eight bytes are read, so the
            // LastChanged value must be at least eight bytes long.
            Object lastChanged = dal.getScalarObject(sqlStatement, Params);
            if (lastChanged != null)
            {
                Byte[] timestamp = (Byte[])lastChanged;
                // Each byte is written in decimal with no separator. Example: bytes
                // 0,0,0,0,0,0,12,5 give "000000125".
                return timestamp[0].ToString() + timestamp[1].ToString() + timestamp[2].ToString() + timestamp[3].ToString() + timestamp[4].ToString() + timestamp[5].ToString() + timestamp[6].ToString() + timestamp[7].ToString();
            }
            else
            {
                // When no value comes back, the result is an empty string rather than null.
                return "";
            }
        }

        /// <summary>
        /// Fuellt eine uebergebene Collection mit den Childs einer Qualifikation
        /// </summary>
        /// <param name="pQuCol">Collection die gefuellt wird</param>
        /// <param name="pQu">Qualifikation die als Parent einzusetzen ist</param>
        /// <param name="tblQus">Tabelle aller Qualifikationen</param>
        private void getQualifikationChilds(QualifikationsDictionary pQuCol, Qualifikation pQu, DataTable tblQus)
        {
            //alle Childs suchen
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // Finds the direct children of pQu in the given table. Each child becomes a new
            // Qualifikation with pQu as its parent and an empty child dictionary, and the method
            // then recurses into it, depth first. Example: rows 1 (no parent), 2 (parent 1) and 3
            // (parent 2), started at 1, add 2 to 1's Childs, then 3 to 2's Childs, and put both
            // into pQuCol. ParentID values must form a tree, because a cycle would recurse without
            // end.
            DataRow[] foundChilds = tblQus.Select("PARENTID = " + pQu.ID);

            //durch die Childs loopen
            foreach (DataRow Row in foundChilds)
            {
                //Collection fuer die Childs anlegen
                QualifikationsDictionary QualifikationsCollection = new QualifikationsDictionary();

                //Child-Objekt anlegen
                Qualifikation qu_child = new Qualifikation(Convert.ToInt32(Row["ID"]),
                                                           Row["Bezeichnung"].ToString(),
                                                           pQu,
                                                           QualifikationsCollection);
                qu_child.Bezeichnung = Row["Bezeichnung"].ToString();

                // The child is stored twice: in its parent's Childs, which builds the tree, and in
                // the flat pQuCol, so that a caller can find any descendant by ID.
                pQu.Childs.Add(qu_child.ID, qu_child);
                pQuCol.Add(qu_child.ID, qu_child);

                getQualifikationChilds(pQuCol, qu_child, tblQus);
            }
        }

        /// <summary>
        /// liefert eine Qualifikation in einem Qualifikations-Objekt zurück 
        /// </summary>
        /// <param name="QualifikationID">ID der gesuchten Qualifikation</param>
        /// <returns>QualifikationsObjekt</returns>
        public Qualifikation getQualifikation(int QualifikationID)
        {
            // Builds one qualification and its whole subtree from the shared table, without
            // querying the database directly.
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            //Die Parent-Qualifikationen
            QualifikationsDictionary QualifikationsCollection = new QualifikationsDictionary();

            // fillDataTables is called before the shared Global.dtQualifikationen is read, on
            // every call.
            fillDataTables();
            DataTable dt = Global.dtQualifikationen;
            // The filter string is made from the integer ID. If no row matches, the method returns
            // null.
            DataRow[] foundRows = dt.Select("ID = " + QualifikationID);
            if (foundRows.Length > 0)
            {
                DataRow Row = foundRows[0];
                QualifikationsDictionary QualifikationChildCollection = new QualifikationsDictionary();

                // The found row is always made a root with a null parent, even when its ParentID
                // is set. The returned object therefore carries its descendants but has no link
                // upward.
                Qualifikation qu_Parent = new Qualifikation(Convert.ToInt32(Row["ID"]), Row["Bezeichnung"].ToString(), null, QualifikationChildCollection);
                qu_Parent.Bezeichnung = Row["Bezeichnung"].ToString();
                QualifikationsCollection.Add(qu_Parent.ID, qu_Parent);
                getQualifikationChilds(QualifikationsCollection, qu_Parent, dt);

                // The collection holds at least the root added above, so this returns the root
                // object. The flat collection of descendants is then discarded.
                if (QualifikationsCollection.Count > 0) return QualifikationsCollection[QualifikationID];
                else return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// liefert alle Qualifikationen zurück 
        /// </summary>
        /// <returns>QualifikationsCollection</returns>
        public QualifikationsDictionary GetQualifikationen()
        {
            // Returns every qualification that can be reached from a top-level row, in one flat
            // dictionary keyed by ID. The objects are also linked as a tree through Childs.
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            fillDataTables();
            // Reads the same shared table as getQualifikation, after the same fillDataTables call.
            DataTable dt = Global.dtQualifikationen;

            //Die Parent-Qualifikationen
            QualifikationsDictionary QualifikationsCollection = new QualifikationsDictionary();
            // Only rows with no ParentID start a tree. A row whose ParentID points to an ID that
            // is not in the table is never reached and is left out of the result.
            DataRow[] foundRows = dt.Select("ParentID IS NULL");
            foreach (DataRow Row in foundRows)
            {
                QualifikationsDictionary QualifikationChildCollection = new QualifikationsDictionary();

                Qualifikation qu_Parent = new Qualifikation(Convert.ToInt32(Row["ID"]), Row["Bezeichnung"].ToString(), null, QualifikationChildCollection);
                qu_Parent.Bezeichnung = Row["Bezeichnung"].ToString();
                QualifikationsCollection.Add(qu_Parent.ID, qu_Parent);
                // After this call, the flat dictionary also holds every descendant of this root.
                // Example: roots 1 and 4 with child 2 under 1 give keys 1, 2 and 4.
                getQualifikationChilds(QualifikationsCollection, qu_Parent, dt);
            }

            return QualifikationsCollection;
        }

        public DataTable GetQualifikationen_Datatable()
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            fillDataTables();
            // The shared Global table itself is returned, not a copy. Changes the caller makes to
            // it are seen by getQualifikation and GetQualifikationen.
            DataTable dt = Global.dtQualifikationen;

            return dt;
        }

        public DataTable getQualifikationen_Mapping()
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // No filter is applied: the result has one row for each pairing of a person with a
            // qualification, across all staff, together with the qualification name.
            String sqlStatement = "SELECT pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID, pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID, "
                                + "pTBL_QUALIFIKATIONEN.Bezeichnung "
                                + "FROM pTBL_QUALIFIKATIONEN "
                                + "INNER JOIN pTBL_PERSONAL_QUALIFIKATIONEN "
                                + "ON pTBL_QUALIFIKATIONEN.ID = pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID  ";
            DataTable Table = dal.getDataTable(sqlStatement, Params);
            return Table;
        }

        /// <summary>
        /// Fügt einen neue Qualifikationsbezeichnung ein
        /// </summary>
        /// <param name="Bezeichnung">Bezeichnung der Qualifikation</param>
        /// <param name="Parent">übergeordnete Qualifikation</param>
        public void AddQualifikation(string Bezeichnung, Qualifikation Parent, int? Gueltigkeit)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            string sqlStatement = "Insert into pTBL_QUALIFIKATIONEN (BEZEICHNUNG, ParentID, GUELTIGKEIT) "
                + "VALUES (@BEZEICHNUNG, @ParentID, @GUELTIGKEIT) ";

            // The label is sent as VarChar. Only the database decides the ID of the new row, and
            // this method does not return it.
            Params.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);

            // A null Parent stores ParentID as NULL, which makes the new entry a root for
            // GetQualifikationen.
            if (Parent != null)
            {
                Params.Add("@ParentID", Parent.ID, SqlDbType.Int);
            }
            else
            {
                Params.Add("@ParentID", DBNull.Value, SqlDbType.Int);
            }
            // A null Gueltigkeit stores NULL, which the first branch of the filter in
            // getQualifikationenforPersonal_Gueltig treats as a qualification that does not
            // expire.
            if (Gueltigkeit.HasValue)
            {
                Params.Add("@GUELTIGKEIT", Gueltigkeit, SqlDbType.Int);
            }
            else
            {
                Params.Add("@GUELTIGKEIT", DBNull.Value, SqlDbType.Int);
            }

            this.dal.sendStatement(sqlStatement, Params);
        }

        public void UpdateQualifikation(int ID, string Bezeichnung, int? Gueltigkeit)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // Only the label and Gueltigkeit change. ParentID stays as it is, and passing null for
            // Gueltigkeit clears it.
            string sqlStatement = "UPDATE pTBL_QUALIFIKATIONEN set Bezeichnung = @BEZEICHNUNG, GUELTIGKEIT = @GUELTIGKEIT where ID = @ID";
            Params.Add("@ID", ID, SqlDbType.Int);
            Params.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
            if (Gueltigkeit.HasValue)
            {
                Params.Add("@GUELTIGKEIT", Gueltigkeit, SqlDbType.Int);
            }
            else
            {
                Params.Add("@GUELTIGKEIT", DBNull.Value, SqlDbType.Int);
            }

            this.dal.sendStatement(sqlStatement, Params);
        }

        public void DeleteQualifikation(int ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // The statement targets only the catalogue row with this ID. Child rows that point to
            // it through ParentID, and rows in pTBL_PERSONAL_QUALIFIKATIONEN, are not named in it.
            string sqlStatement = "DELETE from pTBL_QUALIFIKATIONEN where ID = @ID";
            Params.Add("@ID", ID, SqlDbType.Int);
            this.dal.sendStatement(sqlStatement, Params);
        }

        public void AddQualifikation_ToPersonal(int PersonalID, int QualifikationID, DateTime ErworbenAm, DateTime? ErneuertAm, int BenutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // The person's qualification record is written by a stored procedure rather than by
            // inline SQL. BenutzerID is passed along with the record data.
            string proName = "hudiv_addQualifikation_Personal";
            Params.Add("@QualifikationID", QualifikationID, SqlDbType.Int);
            Params.Add("@PersonalID", PersonalID, SqlDbType.Int);
            Params.Add("@ErworbenAm", ErworbenAm, SqlDbType.DateTime);
            // A missing renewal date is sent as a database NULL rather than being left out, so the
            // procedure always receives all five parameters.
            if (ErneuertAm.HasValue)
                Params.Add("@ErneuertAm", ErneuertAm, SqlDbType.DateTime);
            else
                Params.Add("@ErneuertAm", DBNull.Value, SqlDbType.DateTime);
            Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            this.dal.excecuteStoredProcedure(proName, Params);
        }
        public void UpdateQualifikation_AtPersonal_ErworbenAm(int PersonalID, int QualifikationID, DateTime ErworbenAm, int BenutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // Changes only the acquisition date of one person's qualification, which is identified
            // by the pair of PersonalID and QualifikationID.
            string proName = "hudiv_updateQualifikation_Personal_ErworbenAm";
            Params.Add("@QualifikationID", QualifikationID, SqlDbType.Int);
            Params.Add("@PersonalID", PersonalID, SqlDbType.Int);
            Params.Add("@ErworbenAm", ErworbenAm, SqlDbType.DateTime);
            Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            this.dal.excecuteStoredProcedure(proName, Params);
        }
        public void UpdateQualifikation_AtPersonal_ErneuertAm(int PersonalID, int QualifikationID, DateTime? ErneuertAm, int BenutzerID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            string proName = "hudiv_updateQualifikation_Personal_ErneuertAm";
            Params.Add("@QualifikationID", QualifikationID, SqlDbType.Int);
            Params.Add("@PersonalID", PersonalID, SqlDbType.Int);
            // A null ErneuertAm is sent as NULL, so this call can also clear a stored renewal
            // date.
            if (ErneuertAm.HasValue)
                Params.Add("@ErneuertAm", ErneuertAm, SqlDbType.DateTime);
            else
                Params.Add("@ErneuertAm", DBNull.Value, SqlDbType.DateTime);
            Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            this.dal.excecuteStoredProcedure(proName, Params);
        }

        /// <summary>
        /// Follows the same scheme as GetQualifikationenTimeStamp, but for pTBL_LEHRGAENGE.
        /// </summary>
        public string GetLehrgaengeTimeStamp()
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            string sqlStatement = "SELECT TOP 1 LastChanged FROM pTBL_LEHRGAENGE ORDER BY LastChanged DESC";

            Object lastChanged = dal.getScalarObject(sqlStatement, Params);
            if (lastChanged != null)
            {
                // Example: the bytes 0,0,0,0,0,1,2,3 give "00000123". A LastChanged value shorter
                // than eight bytes would throw here.
                Byte[] timestamp = (Byte[])lastChanged;
                return timestamp[0].ToString() + timestamp[1].ToString() + timestamp[2].ToString() + timestamp[3].ToString() + timestamp[4].ToString() + timestamp[5].ToString() + timestamp[6].ToString() + timestamp[7].ToString();
            }
            else
            {
                // When no value comes back, the result is an empty string.
                return "";
            }
        }

        /// <summary>
        /// Returns the courses linked to one function, keyed by course ID. Each entry comes from
        /// getLehrgang.
        /// </summary>
        public LehrgangDictionary GetLehrgaenge_forFunktion(int FunktionsID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            // The table of links between all functions and all courses is loaded on the first call
            // only and stored in Global. This method never reloads it, so later calls filter the
            // cached rows.
            if (Global.dtFunktionLehrgaenge == null)
            {
                String StrStatement = "SELECT pTBL_FUNKTIONEN_LEHRGAENGE.FunktionsID, pTBL_LEHRGAENGE.ID, pTBL_LEHRGAENGE.Bezeichnung FROM pTBL_LEHRGAENGE INNER JOIN pTBL_FUNKTIONEN_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_FUNKTIONEN_LEHRGAENGE.LehrgangsID ";
                Global.dtFunktionLehrgaenge = dal.getDataTable(StrStatement, Params);
            }

            LehrgangDictionary LehrgangsCollection = new LehrgangDictionary();

            if (Global.dtFunktionLehrgaenge != null)
            {
                //alle Childs suchen
                DataRow[] foundChilds = Global.dtFunktionLehrgaenge.Select("FunktionsID = " + FunktionsID);

                //durch die Childs loopen
                foreach (DataRow Row in foundChilds)
                {
                    //Child-Objekt anlegen
                    Lehrgang le_child = getLehrgang(Convert.ToInt32(Row["ID"]));

                    LehrgangsCollection.Add(le_child.ID, le_child);
                }
            }
            return LehrgangsCollection;
        }

        /// <summary>
        /// liefert die Lehrgaenge für einen Mitarbeiter zurück 
        /// </summary>
        /// <param name="PersonalID">ID des Mitarbeiters</param>
        /// <returns>DataTable</returns>  
        public DataTable getLehrgaenge_for_Personal_Datatable_straightdata(int PersonalID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            // Returns the query rows unchanged: Ergebnis stays a bit, and Gueltigkeit stays the
            // raw catalogue value, with no GueltigBis worked out.
            String sqlStatement = "SELECT pTBL_LEHRGAENGE.Bezeichnung, pTBL_PERSONAL_LEHRGAENGE.Datum, pTBL_PERSONAL_LEHRGAENGE.Ergebnis, pTBL_LEHRGAENGE.Gueltigkeit, pTBL_PERSONAL_LEHRGAENGE.LehrgangsID, pTBL_PERSONAL_LEHRGAENGE.Schriftlich,pTBL_PERSONAL_LEHRGAENGE.Muendlich, pTBL_PERSONAL_LEHRGAENGE.Praktisch,pTBL_PERSONAL_LEHRGAENGE.Gesamt "
                                    + " FROM pTBL_PERSONAL_LEHRGAENGE INNER JOIN "
                                    + "pTBL_LEHRGAENGE ON pTBL_PERSONAL_LEHRGAENGE.LehrgangsID = pTBL_LEHRGAENGE.ID "
                                    + "WHERE (pTBL_PERSONAL_LEHRGAENGE.PersonalID = @PERSONALID) ";

            Params.Add("@PERSONALID", PersonalID, SqlDbType.Int);

            DataTable dtSource = dal.getDataTable(sqlStatement, Params);

            return dtSource;
        }

        /// <summary>
        /// liefert die Lehrgaenge für einen Mitarbeiter zurück 
        /// </summary>
        /// <param name="PersonalID">ID des Mitarbeiters</param>
        /// <returns>DataTable</returns>  
        public DataTable getLehrgaenge_for_Personal_Datatable(int PersonalID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            // The query works out GueltigBis. It is Datum when Ergebnis is 0. Otherwise it is
            // fn_addMinutesBasis30(Gueltigkeit, Datum) when the course has a Gueltigkeit, and NULL
            // when it has none.
            String sqlStatement = "SELECT pTBL_PERSONAL_LEHRGAENGE.ID, pTBL_LEHRGAENGE.Bezeichnung, pTBL_PERSONAL_LEHRGAENGE.Datum, pTBL_PERSONAL_LEHRGAENGE.Ergebnis,"
                                    + "pTBL_LEHRGAENGE.Gueltigkeit, pTBL_PERSONAL_LEHRGAENGE.LehrgangsID, pTBL_PERSONAL_LEHRGAENGE.Schriftlich,pTBL_PERSONAL_LEHRGAENGE.Muendlich, pTBL_PERSONAL_LEHRGAENGE.Praktisch,pTBL_PERSONAL_LEHRGAENGE.Gesamt, "
                                    + " case when pTBL_PERSONAL_LEHRGAENGE.Ergebnis = 0 THEN pTBL_PERSONAL_LEHRGAENGE.Datum ELSE (Case when pTBL_LEHRGAENGE.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit,pTBL_PERSONAL_LEHRGAENGE.Datum)) else null END) END as GueltigBis,"
                                    + " pTBL_PERSONAL_LEHRGAENGE.LehrgangverwaltungID"
                                    + " FROM pTBL_PERSONAL_LEHRGAENGE INNER JOIN "
                                    + " pTBL_LEHRGAENGE ON pTBL_PERSONAL_LEHRGAENGE.LehrgangsID = pTBL_LEHRGAENGE.ID "
                                    + " WHERE (pTBL_PERSONAL_LEHRGAENGE.PersonalID = @PERSONALID) ";

            Params.Add("@PERSONALID", PersonalID, SqlDbType.Int);
            DataTable dtSource = dal.getDataTable(sqlStatement, Params);
            // A single array serves every row. Rows.Add copies the values into the new row, and
            // all eleven slots are set again in each pass.
            object[] aValue = new object[11];

            DataTable dtDestination = new DataTable();
            dtDestination.TableName = "TBL_LEHRGAENGE";
            // Unlike the qualification table, these columns are typed, and the values in the array
            // must follow the order of the columns added here, not the order of the SELECT.
            dtDestination.Columns.Add("Bezeichnung", System.Type.GetType("System.String"));
            dtDestination.Columns.Add("Datum", System.Type.GetType("System.DateTime"));
            dtDestination.Columns.Add("Ergebnis", System.Type.GetType("System.String"));
            dtDestination.Columns.Add("GueltigBis", System.Type.GetType("System.DateTime"));
            dtDestination.Columns.Add("LehrgangsID", System.Type.GetType("System.String"));
            dtDestination.Columns.Add("Schriftlich", System.Type.GetType("System.String"));
            dtDestination.Columns.Add("Muendlich", System.Type.GetType("System.String"));
            dtDestination.Columns.Add("Praktisch", System.Type.GetType("System.String"));
            dtDestination.Columns.Add("Gesamt", System.Type.GetType("System.String"));
            // ID here is the ID of the person-course record (pTBL_PERSONAL_LEHRGAENGE.ID), not the
            // course ID. It is the key that getLehrgang_ForPersonal and
            // removeLehrgang_FromPersonal expect.
            dtDestination.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dtDestination.Columns.Add("LehrgangverwaltungID", System.Type.GetType("System.String"));
            foreach (DataRow Row in dtSource.Rows)
            {

                aValue[0] = Row["Bezeichnung"].ToString();
                // Datum has no DBNull check, so every person-course row must carry a date.
                aValue[1] = Convert.ToDateTime(Row["Datum"]).ToShortDateString();
                // Ergebnis goes through text, "True" or "False", to a bool, and is shown as
                // "bestanden" or "nicht bestanden".
                if (Convert.ToBoolean(Row["Ergebnis"].ToString()))
                    aValue[2] = "bestanden";
                else
                    aValue[2] = "nicht bestanden";
                // The integer is stored in the String column LehrgangsID.
                aValue[4] = Convert.ToInt32(Row["LehrgangsID"].ToString());
                // When the course has a Gueltigkeit, a passed result takes the GueltigBis worked
                // out by the query, and a failed one is left empty. Example: a failed course with
                // a Gueltigkeit shows no GueltigBis, although the query set it to Datum.
                if (Row["Gueltigkeit"] != DBNull.Value)
                {
                    if (Convert.ToBoolean(Row["Ergebnis"].ToString()))
                    {
                        // For a passed row with a Gueltigkeit, GueltigBis is the result of
                        // fn_addMinutesBasis30.
                        DateTime viDate = Convert.ToDateTime(Row["GueltigBis"]);
                        aValue[3] = viDate.ToShortDateString();

                    }
                    else
                    {
                        // DBNull leaves the typed GueltigBis cell empty.
                        aValue[3] = DBNull.Value;
                    }
                }
                else
                {
                    // A course with no time limit is shown as valid until 31.12.2999. The date
                    // is built from its parts, so it does not depend on the current culture.
                    DateTime uvDate = new System.DateTime(2999, 12, 31);
                    aValue[3] = uvDate.ToShortDateString();
                }
                // The four score columns are copied as text. A DBNull becomes an empty string.
                aValue[5] = Row["Schriftlich"].ToString();
                aValue[6] = Row["Muendlich"].ToString();
                aValue[7] = Row["Praktisch"].ToString();
                aValue[8] = Row["Gesamt"].ToString();
                aValue[9] = Convert.ToInt32(Row["ID"].ToString());
                // An empty LehrgangverwaltungID becomes an empty string rather than DBNull.
                aValue[10] = Row["LehrgangverwaltungID"].ToString();

                dtDestination.Rows.Add(aValue);
            }
            return dtDestination;
        }

        /// <summary>
        /// liefert einen Lehrgang mit allen Daten zurück 
        /// </summary>
        /// <param name="LehrgangID">ID des Lehrgangs</param>
        /// <returns>Lehrgang</returns>  
        public Lehrgang getLehrgang(int LehrgangID)
        {
            //Zusätzliche Parameter
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();

            // Unlike qualifications, a course is read straight from the database on each call,
            // with no shared table.
            LehrgangDictionary LehrgangsCollection = new LehrgangDictionary();
            // Only the first row returned is used.
            string strSQL = "SELECT ID, Bezeichnung FROM pTBL_LEHRGAENGE where ID = @ID ORDER BY Bezeichnung";
            Params.Add("@ID", LehrgangID, SqlDbType.Int);

            DataTable Table = dal.getDataTable(strSQL, Params);
            if (Table.Rows.Count > 0)
            {
                DataRow Row = Table.Rows[0];
                LehrgangDictionary LehrgangsChildCollection = new LehrgangDictionary();
                // The course is built as a root with no parent and then given to
                // getLehrgaengeChilds together with the collection that already holds it.
                Lehrgang le_Child = new Lehrgang(Convert.ToInt32(Row["ID"]), Row["Bezeichnung"].ToString(), null, LehrgangsChildCollection);
                le_Child.Bezeichnung = Row["Bezeichnung"].ToString();
                LehrgangsCollection.Add(le_Child.ID, le_Child);
                getLehrgaengeChilds(LehrgangsCollection, le_Child);
                // The result is the entry stored under the requested ID, which is the object built
                // above.
                if (LehrgangsCollection.Count > 0) return LehrgangsCollection[LehrgangID];
                else return null;
            }
            else
            {
                // An unknown ID gives null. getLehrgang callers such as GetLehrgaenge_forFunktion
                // and addLehrgang_toPersonal read members of the result without checking for null.
                return null;
            }
        }

        /// <summary>
        /// liefert die Daten eines Lehrgangs bei einem Mitarbeiter zurück
        /// </summary>
        /// <param name="ID">Correletations-ID des Lehrgangs zum Mitarbeiter</param>
        public DataRow getLehrgang_ForPersonal(int ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // ID here is the key of the person-course record. The course's own ID is returned
            // under the alias LehrgangID, next to the notes and the four score columns.
            String sqlStatement = "SELECT pTBL_PERSONAL_LEHRGAENGE.ID, pTBL_LEHRGAENGE.ID as LehrgangID, pTBL_LEHRGAENGE.Bezeichnung, pTBL_LEHRGAENGE.Gueltigkeit, "
                                    + "pTBL_PERSONAL_LEHRGAENGE.Datum, dbo.pTBL_PERSONAL_LEHRGAENGE.Ergebnis, "
                                    + "pTBL_PERSONAL_LEHRGAENGE.Bemerkungen, pTBL_PERSONAL_LEHRGAENGE.Schriftlich,pTBL_PERSONAL_LEHRGAENGE.Muendlich, pTBL_PERSONAL_LEHRGAENGE.Praktisch,pTBL_PERSONAL_LEHRGAENGE.Gesamt "
                                    + "FROM pTBL_LEHRGAENGE INNER JOIN "
                                    + "pTBL_PERSONAL_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_PERSONAL_LEHRGAENGE.LehrgangsID "
                                    + "WHERE pTBL_PERSONAL_LEHRGAENGE.ID = @ID";

            Params.Add("@ID", ID, SqlDbType.Int);
            DataTable Table = dal.getDataTable(sqlStatement, Params);
            if (Table.Rows.Count > 0)
            {
                // The returned row still belongs to the DataTable filled by the query. Null means
                // there is no record with that ID.
                return Table.Rows[0];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Entfernt einen Lehrgang bei einem Mitarbeiter
        /// </summary>
        /// <param name="ID">Relation_ID</param>
        public void removeLehrgang_FromPersonal(int ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // Deletes one person-course record by its own ID, not by course or person. Unlike
            // addLehrgang_toPersonal, it writes no history row.
            string sqlStatement = "DELETE FROM pTBL_PERSONAL_LEHRGAENGE WHERE ID = @ID";
            Params.Add("@ID", ID, SqlDbType.Int);
            this.dal.sendStatement(sqlStatement, Params);
        }

        /// <summary>
        /// Fügt einen neuen Lehrgang in der Datenbank ein
        /// </summary>
        /// <param name="Bezeichnung">Bezeichnung des Lehrgangs</param>
        /// <param name="Parent">Übergeordneter Lehrgang</param>
        public void addLehrgang(string Bezeichnung, Lehrgang Parent, int? Gueltigkeit)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            string sqlStatement = "Insert into pTBL_LEHRGAENGE (Bezeichnung, ParentID, Gueltigkeit)"
                + "VALUES(@BEZEICHNUNG, @ParentID, @GUELTIGKEIT)";
            // Follows the same rules as AddQualifikation, but for the course catalogue.
            Params.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);

            // A null Parent stores ParentID as NULL.
            if (Parent != null)
            {
                Params.Add("@ParentID", Parent.ID, SqlDbType.Int);
            }
            else
            {
                Params.Add("@ParentID", DBNull.Value, SqlDbType.Int);
            }
            // A null Gueltigkeit stores NULL. getLehrgaenge_for_Personal_Datatable then shows the
            // far date for every person holding this course.
            if (Gueltigkeit.HasValue)
            {
                Params.Add("@GUELTIGKEIT", Gueltigkeit, SqlDbType.Int);
            }
            else
            {
                Params.Add("@GUELTIGKEIT", DBNull.Value, SqlDbType.Int);
            }
            this.dal.sendStatement(sqlStatement, Params);
        }

        /// <summary>
        /// Aktualisier einen Lehrgang in der Datenbank
        /// </summary>
        /// <param name="ID">ID des Lehrgangs</param>
        /// <param name="Bezeichnung">Bezeichnung des Lehrgangs</param>
        public void updateLehrgang(int ID, string Bezeichnung, int? Gueltigkeit)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // Only the label and Gueltigkeit change. A null Gueltigkeit clears the stored value.
            string sqlStatement = "Update pTBL_LEHRGAENGE set Bezeichnung = @BEZEICHNUNG, Gueltigkeit = @GUELTIGKEIT where ID = @ID";
            Params.Add("@ID", ID, SqlDbType.Int);
            Params.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
            if (Gueltigkeit.HasValue)
            {
                Params.Add("@GUELTIGKEIT", Gueltigkeit, SqlDbType.Int);
            }
            else
            {
                Params.Add("@GUELTIGKEIT", DBNull.Value, SqlDbType.Int);
            }
            this.dal.sendStatement(sqlStatement, Params);
        }

        /// <summary>
        /// Löscht einen Lehrgang in der Datenbank
        /// </summary>
        /// <param name="ID">ID des Lehrgangs</param>
        public void deleteLehrgang(int ID)
        {
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // Only the catalogue row with this ID is named. Person-course rows that point to it
            // are not part of this statement.
            string sqlStatement = "Delete from pTBL_LEHRGAENGE where ID = @ID";
            Params.Add("@ID", ID, SqlDbType.Int);
            this.dal.sendStatement(sqlStatement, Params);
        }

        /// <summary>
        /// Fügt einen Lehrgang zu einem Mitarbeiter hinzu und schreibt einen Historie-Eintrag
        /// </summary>
        /// <returns>void</returns>
        /// <param name="pLehrgangsID">ID des Lehrgangs</param>
        /// <param name="pPersonalID">ID des Mitarbeiters</param>
        /// <param name="pDatum">Datum des Lehrgangs</param>
        /// <param name="pErgebnis">Ergebnis des Lehrgangs</param>
        /// <param name="BenutzerID">ID des Benutzers</param>
        public void addLehrgang_toPersonal(int pLehrgangsID, int pPersonalID, DateTime pDatum, bool pErgebnis, string pBemerkungen, int BenutzerID, string pSchriftlich, string pMuendlich, string pPraktisch, string pGesamt)
        {
            // Inserts the record first, then reads the user's full name and the course label, and
            // finally writes a history row. All three statements run as separate calls on dal.
            ZenraVo.DAL.DataAccessParameterCollection Params = new ZenraVo.DAL.DataAccessParameterCollection();
            String sqlStatement = "INSERT INTO pTBL_PERSONAL_LEHRGAENGE (PersonalID,LehrgangsID,Datum,Ergebnis, Bemerkungen, Schriftlich, Muendlich, Praktisch, Gesamt) "
                    + "VALUES (@PersonalID, @LehrgangsID, @Datum, @Ergebnis, @Bemerkungen,@Schriftlich,@Muendlich,@Praktisch,@Gesamt);";

            Params.Add("@LehrgangsID", pLehrgangsID, SqlDbType.Int);
            Params.Add("@PersonalID", pPersonalID, SqlDbType.Int);
            Params.Add("@Datum", pDatum, SqlDbType.DateTime);
            Params.Add("@Ergebnis", pErgebnis, SqlDbType.Bit);
            Params.Add("@Bemerkungen", pBemerkungen, SqlDbType.VarChar);
            Params.Add("@Schriftlich", pSchriftlich, SqlDbType.VarChar);
            Params.Add("@Muendlich", pMuendlich, SqlDbType.VarChar);
            Params.Add("@Praktisch", pPraktisch, SqlDbType.VarChar);
            Params.Add("@Gesamt", pGesamt, SqlDbType.VarChar);
            Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            // The record is written at this point, before either lookup below runs.
            this.dal.ExecuteNonQuery(sqlStatement, Params);

            //Bestimmen des Benutzernamens
            Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // The name is first and last name joined by a space, read from TBL_BENUTZER.
            sqlStatement = "(SELECT Vorname + ' ' + Nachname  FROM TBL_BENUTZER WHERE ID = @BenutzerID);";
            Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            string Benutzername = this.dal.getScalar(sqlStatement, Params);

            //Die Bezeichung des LehrgangsID bestimmen
            Lehrgang VarLehrgang = this.getLehrgang(pLehrgangsID);

            //jetzt kommt der Historie-Eintrag
            Params = new ZenraVo.DAL.DataAccessParameterCollection();
            // The history row stores the person's ID as PK, 'I' as the action and the course label
            // as the new value. TS comes from the database server's clock through getDate().
            sqlStatement = "INSERT INTO pTBL_HISTORIE_PERSONAL (Tabelle,PK,Aktion,Spalte,AlterWert,NeuerWert,TS,Benutzer) VALUES "
                         + "('pTBL_PERSONAL_LEHRGAENGE', @PersonalID,'I',null,null,@LehrgangsBezeichnung,getDate(), @Benutzername);";

            Params.Add("@PersonalID", pPersonalID, SqlDbType.Int);
            // pLehrgangsID must exist in pTBL_LEHRGAENGE. Otherwise getLehrgang returns null, and
            // reading Bezeichnung throws after the insert above has already run, leaving the
            // record without a history row.
            Params.Add("@LehrgangsBezeichnung", VarLehrgang.Bezeichnung, SqlDbType.VarChar);
            Params.Add("@Benutzername", Benutzername, SqlDbType.VarChar);

            // This is the final write. Nothing links it to the first insert apart from the order
            // of the calls.
            this.dal.ExecuteNonQuery(sqlStatement, Params);
        }
    }
}
