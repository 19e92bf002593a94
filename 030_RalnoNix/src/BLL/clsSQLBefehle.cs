/*
 * Holds the SQL Server command texts for course administration as public static strings, grouped
 * by region per table. The Zugriff classes pass these texts with named parameters to Global.DAL,
 * so every @name in a text must match a name the calling method adds, for example @LehrgangID in
 * AusbilderInsert. Every region except Lehrgangdokumente has a GetLastID query built on
 * IDENT_CURRENT; the Lehrgaenge insert also returns its own ID through OUTPUT INSERTED.ID. Display
 * queries join TBL_PERSONAL, TBL_BENUTZER and TBL_ABTEILUNGEN for names.
 */
using System.Linq;

namespace RalnoNix.BLL
{
    class clsSQLBefehle
    {
        #region Lehrgaenge

        /// <summary>
        /// IDENT_CURRENT reports the last identity value generated for the named table by any
        /// session and scope. It is NULL when the table name does not resolve.
        /// </summary>
        public static string LehrgaengeGetLastID = "SELECT IDENT_CURRENT('MOD_LV_Lehrgaenge')";

        /// <summary>
        /// Because of the inner joins, a course is returned only if both its leader and its creator
        /// exist. ISNULL plus trimming turns a missing first name into just the last name, and a
        /// missing first and last name into ''.
        /// </summary>
        public static string LehrgaengeSelectByID = @"Select a.*, LTRIM(RTRIM(ISNULL(b.Vorname, '') + ' ' + ISNULL(b.Nachname, ''))) as Lehrgangsleiter,
                                                    LTRIM(RTRIM(ISNULL(c.Vorname, '') + ' ' + ISNULL(c.Nachname, '')))  as Ersteller
                                                    From MOD_LV_Lehrgaenge a 
                                                    inner join TBL_PERSONAL b on b.ID = a.LehrgangsleiterID
                                                    inner join TBL_BENUTZER c on c.ID = a.ErstelltVon
                                                    WHERE a.ID=@ID";

        /// <summary>
        /// Leader, creator and course type are inner-joined, so a course lacking any of them is
        /// left out. The closer is left-joined, so an open course still appears and its
        /// AbgeschlossenVonName, ' ' after concatenation, is trimmed to ''. With no ORDER BY, the
        /// row order is up to the server.
        /// </summary>
        public static string LehrgaengeSelectAll = @"Select  d.Bezeichnung, a.*, LTRIM(RTRIM(ISNULL(b.Vorname, '') + ' ' + ISNULL(b.Nachname, ''))) as Lehrgangsleiter,
                                                    LTRIM(RTRIM(ISNULL(c.Vorname, '') + ' ' + ISNULL(c.Nachname, '')))  as Ersteller,
                                                    LTRIM(RTRIM(ISNULL(e.Vorname, '') + ' ' + ISNULL(e.Nachname, '')))  as AbgeschlossenVonName
                                                    from MOD_LV_Lehrgaenge a
                                                    inner join TBL_PERSONAL b on b.ID = a.LehrgangsleiterID
                                                    inner join TBL_BENUTZER c on c.ID = a.ErstelltVon
                                                    inner join pTBL_LEHRGAENGE d on d.ID = a.LehrgangstypID
                                                    left outer join TBL_BENUTZER e on e.ID = a.AbgeschlossenVon";

       
        /// <summary>
        /// The OUTPUT clause yields one row holding the new ID, which AddLehrgang reads as a
        /// scalar. Status and the Abgeschlossen columns are not set by this insert.
        /// </summary>
        public static string LehrgangInsert = "Insert into MOD_LV_Lehrgaenge (LehrgangstypID, LehrgangsleiterID, Start, Ende, MaxTeilnehmer, MinTeilnehmer, Memo, ErstelltVon) OUTPUT INSERTED.ID VALUES (@LehrgangstypID, @LehrgangsleiterID, @Start, @Ende, @MaxTeilnehmer, @MinTeilnehmer, @Memo, @ErstelltVon)";
        public static string LehrgangUpdate = "Update MOD_LV_Lehrgaenge SET LehrgangstypID=@LehrgangstypID, LehrgangsleiterID=@LehrgangsleiterID, Start=@Start, Ende=@Ende, MaxTeilnehmer=@MaxTeilnehmer, MinTeilnehmer=@MinTeilnehmer, Memo=@Memo WHERE ID=@ID";
        public static string LehrgangDelete = "Delete from MOD_LV_Lehrgaenge Where ID=@ID";
        /// <summary>
        /// Sets the flag together with the time and user and leaves Status unchanged. The
        /// ABGESCHLOSSEN = 0 test in the two status updates below stops them from touching a closed
        /// course.
        /// </summary>
        public static string LehrgangSetAbgeschlossen = "Update MOD_LV_Lehrgaenge SET Abgeschlossen = 1, AbgeschlossenAm=@AbgeschlossenAm, AbgeschlossenVon=@AbgeschlossenVon WHERE ID=@ID";
        public static string LehrgangSetStatus = "Update MOD_LV_Lehrgaenge SET Status=@Status WHERE ID=@ID";
        /// <summary>
        /// BETWEEN is inclusive on both ends and DATEADD moves the end one day later, so when Ende
        /// holds midnight the whole last day counts. Courses with Status ABGESCHLOSSEN or ABGESAGT,
        /// or with the flag set, keep their status.
        /// </summary>
        public static string LehrgangSetStatusLaufend = "Update MOD_LV_Lehrgaenge SET Status='LAUFEND' WHERE getdate() between Start AND DATEADD(day,1,Ende) AND Status NOT IN ('ABGESCHLOSSEN', 'ABGESAGT') AND ABGESCHLOSSEN = 0";
        /// <summary>
        /// Strictly greater, so the exact instant Ende plus one day still belongs to
        /// LehrgangSetStatusLaufend and no moment satisfies both statements.
        /// </summary>
        public static string LehrgangSetStatusBeendet = "Update MOD_LV_Lehrgaenge SET Status='BEENDET' WHERE getdate() > DATEADD(day,1,Ende) AND Status NOT IN ('ABGESCHLOSSEN', 'ABGESAGT') AND ABGESCHLOSSEN = 0";
        /// <summary>
        /// Writes into the personnel history table rather than a MOD_LV_ table. The
        /// LehrgangverwaltungID column ties each row back to MOD_LV_Lehrgaenge.
        /// </summary>
        public static string LehrgangPersonalInsert = "INSERT INTO pTBL_PERSONAL_LEHRGAENGE (PersonalID, LehrgangsID, Datum, Ergebnis, Bemerkungen, Schriftlich, Muendlich, Praktisch, Gesamt, LehrgangverwaltungID) VALUES (@PersonalID, @LehrgangsID, @Datum, @Ergebnis, @Bemerkungen, @Schriftlich, @Muendlich, @Praktisch, @Gesamt, @LehrgangverwaltungID)";
        public static string LehrgangPersonalRemove = "DELETE FROM pTBL_PERSONAL_LEHRGAENGE WHERE LehrgangverwaltungID = @LehrgangverwaltungID";

        #endregion

        #region Lehrgangstage

        public static string LehrgangstageGetLastID = "SELECT IDENT_CURRENT('MOD_LV_Lehrgangstage')";

        public static string LehrgangstageSelectByID = "Select * From MOD_LV_Lehrgangstage WHERE ID=@ID";
        /// <summary>
        /// Für die Berichte sortiert!
        /// </summary>
        public static string LehrgangstageSelectByLehrgangsID = @"Select * From MOD_LV_Lehrgangstage WHERE LehrgangsID=@LehrgangsID 
                                                                ORDER BY DATUM ASC";

       /// <summary>
       /// No OUTPUT clause, so a caller that needs the new ID must follow up with
       /// LehrgangstageGetLastID.
       /// </summary>
       public static string LehrgangstageInsert = "Insert into MOD_LV_Lehrgangstage (LehrgangsID, Datum) VALUES (@LehrgangsID, @Datum)";
        public static string LehrgangstageUpdate = "Update MOD_LV_Lehrgangstage SET LehrgangsID=@LehrgangsID, Datum=@Datum where ID=@ID";
        public static string LehrgangstageDelete = "Delete from MOD_LV_Lehrgangstage Where ID=@ID";

        #endregion

        #region Lehrgangdokumente

        /// <summary>
        /// This info variant leaves out Daten and Thumbdaten, so no file contents are loaded. The
        /// inner joins drop a document with no link row or an unknown Dokumentenart, and a document
        /// linked more than once returns one row per link.
        /// </summary>
        public static string LehrgangDokumentGetByIDInfo = @"SELECT 
                                                                MOD_LV_DOKUMENTE.ID, 
                                                                MOD_LV_DOKUMENTE.Name,
                                                                MOD_LV_DOKUMENTE.Beschreibung, 
                                                                MOD_LV_DOKUMENTE.Groesse,
                                                                MOD_LV_LEHRGANG_DOKUMENTE.DokumentenartID,
                                                                TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart,
                                                                MOD_LV_LEHRGANG_DOKUMENTE.LehrgangID,
																MOD_LV_LEHRGANG_DOKUMENTE.LehrgangTypID
                                                                FROM MOD_LV_DOKUMENTE 
                                                                INNER JOIN MOD_LV_LEHRGANG_DOKUMENTE ON MOD_LV_DOKUMENTE.ID = MOD_LV_LEHRGANG_DOKUMENTE.DokumentID 
                                                                INNER JOIN TBL_DOKUMENTE_ARTEN ON MOD_LV_LEHRGANG_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID 
                                                                WHERE (MOD_LV_DOKUMENTE.ID = @ID)";

        /// <summary>
        /// Includes Thumbdaten for previews but not Daten. It filters on the link row's LehrgangID,
        /// while the next query filters on LehrgangTypID, so the same link table serves documents
        /// of a single course and of a course type.
        /// </summary>
        public static string LehrgangDokumenteGetByLehrgangID = @"SELECT 
                                                                MOD_LV_DOKUMENTE.ID, 
                                                                MOD_LV_DOKUMENTE.Name,
                                                                MOD_LV_DOKUMENTE.Beschreibung, 
                                                                MOD_LV_DOKUMENTE.Groesse,
                                                                MOD_LV_DOKUMENTE.Thumbdaten,
                                                                TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart
                                                                FROM MOD_LV_DOKUMENTE 
                                                                INNER JOIN MOD_LV_LEHRGANG_DOKUMENTE ON MOD_LV_DOKUMENTE.ID = MOD_LV_LEHRGANG_DOKUMENTE.DokumentID 
                                                                INNER JOIN TBL_DOKUMENTE_ARTEN ON MOD_LV_LEHRGANG_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID 
                                                                WHERE (MOD_LV_LEHRGANG_DOKUMENTE.LehrgangID = @LEHRGANGID)";

        public static string LehrgangDokumenteGetByLehrgangTypID = @"SELECT 
                                                                MOD_LV_DOKUMENTE.ID, 
                                                                MOD_LV_DOKUMENTE.Name,
                                                                MOD_LV_DOKUMENTE.Beschreibung, 
                                                                MOD_LV_DOKUMENTE.Groesse,
                                                                MOD_LV_DOKUMENTE.Thumbdaten,
                                                                TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart
                                                                FROM MOD_LV_DOKUMENTE 
                                                                INNER JOIN MOD_LV_LEHRGANG_DOKUMENTE ON MOD_LV_DOKUMENTE.ID = MOD_LV_LEHRGANG_DOKUMENTE.DokumentID 
                                                                INNER JOIN TBL_DOKUMENTE_ARTEN ON MOD_LV_LEHRGANG_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID 
                                                                WHERE (MOD_LV_LEHRGANG_DOKUMENTE.LehrgangTypID = @LEHRGANGTYPID)";


        /// <summary>
        /// Only this query reads Daten and Referenz, and it uses MOD_LV_DOKUMENTE alone, without
        /// the link table.
        /// </summary>
        public static string LehrgangDokumentGetByID = "SELECT  ID, Name, Beschreibung, Daten, Groesse, Referenz, Thumbdaten FROM MOD_LV_DOKUMENTE WHERE ID = @ID";
        /// <summary>
        /// Deletes the document row only; rows in MOD_LV_LEHRGANG_DOKUMENTE are not changed by this
        /// statement.
        /// </summary>
        public static string LehrgangDokumentDeleteByID = "DELETE FROM MOD_LV_DOKUMENTE WHERE ID = @ID";
        public static string LehrgangDokumentUpdateBeschreibung = "UPDATE MOD_LV_DOKUMENTE SET BESCHREIBUNG = @BESCHREIBUNG WHERE ID = @ID";
        /// <summary>
        /// Keyed by DOKUMENTID, so every link row of the document gets the same type, course and
        /// course type.
        /// </summary>
        public static string LehrgangDokumentUpdateDokumentenart = "UPDATE MOD_LV_LEHRGANG_DOKUMENTE SET DokumentenartID = @DOKUMENTENARTID, LEHRGANGID = @LEHRGANGID, LEHRGANGTYPID = @LEHRGANGTYPID WHERE DOKUMENTID = @DOKUMENTID";
        /// <summary>
        /// Unlike the other fields, this is a procedure name rather than SQL text, so it has to be
        /// executed as a stored procedure call.
        /// </summary>
        public static string LehrgangDokumentInsert = "lorlalin_addLehrgang_Dokument";
        public static string LehrgangDokumentInsertREF = "lorlalin_addLehrgang_Dokument_REF";

        #endregion

        #region Reservierungen

        public static string ReservierungenGetLastID = "SELECT IDENT_CURRENT('MOD_LV_Reservierungen')";
        public static string ReservierungenSelectByID = "Select * From MOD_LV_Reservierungen WHERE ID=@ID";
        /// <summary>
        /// The subquery counts participants of the same course whose personnel record belongs to
        /// the reservation's department. For example, a reservation of 3 places for a department
        /// with 2 assigned participants shows AbteilungsTeilnehmerZugewiesen 2 next to
        /// MengeReservierung 3.
        /// </summary>
        public static string ReservierungenSelectByLehrgangsID = @"Select a.*, b.ID as AbteilungID, b.Name as Abteilung,
                                                    (select count(*) from MOD_LV_Teilnehmer t inner join TBL_PERSONAL p on t.PersonalID = p.ID and p.AbteilungsID = b.id and t.LehrgangID = a.LehrgangsID) AS AbteilungsTeilnehmerZugewiesen
                                                    From MOD_LV_Reservierungen a
                                                    inner join TBL_ABTEILUNGEN b on b.id = a.AbteilungID
                                                    WHERE a.LehrgangsID=@LehrgangsID 
                                                    ORDER BY b.Name ASC";
        public static string ReservierungenInsert = "Insert into MOD_LV_Reservierungen (LehrgangsID, AbteilungID, MengeReservierung) VALUES (@LehrgangsID, @AbteilungID, @MengeReservierung)";
        public static string ReservierungenUpdate = "Update MOD_LV_Reservierungen SET LehrgangsID=@LehrgangsID, AbteilungID=@AbteilungID, MengeReservierung=@MengeReservierung where ID=@ID";
        public static string ReservierungenDelete = "Delete from MOD_LV_Reservierungen Where ID=@ID";

        #endregion

        #region Ausbilder
        public static string AusbilderGetLastID = "SELECT IDENT_CURRENT('MOD_LV_Ausbilder')";

        public static string AusbilderSelectByID = "Select * From MOD_LV_Ausbilder WHERE ID=@ID";
        /// <summary>
        /// No join, so the result holds PersonalID but no name columns.
        /// </summary>
        public static string AusbilderSelectByLehrgangsID = "Select * From MOD_LV_Ausbilder WHERE LehrgangID=@LehrgangID";

        /// <summary>
        /// No OUTPUT clause; clsAusbilder.AddAusbilder takes the new ID from AusbilderGetLastID
        /// afterwards.
        /// </summary>
        public static string AusbilderInsert = "Insert into MOD_LV_Ausbilder (LehrgangID, PersonalID) VALUES (@LehrgangID, @PersonalID)";
        public static string AusbilderUpdate = "Update MOD_LV_Ausbilder SET LehrgangID=@LehrgangID, PersonalID=@PersonalID where ID=@ID";
        public static string AusbilderDelete = "Delete from MOD_LV_Ausbilder Where ID=@ID";

        #endregion

        #region AusbilderTage
        public static string AusbilderTageGetLastID = "SELECT IDENT_CURRENT('MOD_LV_AusbilderTage')";

        public static string AusbilderTageSelectByID = "Select * From MOD_LV_AusbilderTage WHERE ID=@ID";
        public static string AusbilderTageSelectByAusbilderID = "Select * From MOD_LV_AusbilderTage WHERE AusbilderID=@AusbilderID";

        public static string AusbilderTageInsert = "Insert into MOD_LV_AusbilderTage (AusbilderID, Datum) VALUES (@AusbilderID, @Datum)";
        public static string AusbilderTagerUpdate = "Update MOD_LV_AusbilderTage SET AusbilderID=@AusbilderID, Datum=@Datum where ID=@ID";
        public static string AusbilderTageDelete = "Delete from MOD_LV_AusbilderTage Where ID=@ID";

        public static string AusbilderTageDeleteByAusbilderID = "Delete from MOD_LV_AusbilderTage Where AusbilderID=@AusbilderID";

        public static string AusbilderTageDeleteByLehrgangIDDatum = "Delete from MOD_LV_AusbilderTage Where Datum=@Datum AND (Select LehrgangID FROM MOD_LV_Ausbilder WHERE ID = AusbilderID) = @LehrgangID";
        #endregion

        #region Teilnehmer
        public static string TeilnehmerGetLastID = "SELECT IDENT_CURRENT('MOD_LV_Teilnehmer')";

        public static string TeilnehmerSelectByID = "Select * From MOD_LV_Teilnehmer WHERE ID=@ID";
        /// <summary>
        /// The left joins keep a participant with no personnel row or department, with NULL in
        /// AbteilungID and Abteilung. Rows are sorted by last name, then first name.
        /// </summary>
        public static string TeilnehmerSelectByLehrgangID = @"Select a.*, c.ID AS AbteilungID, c.Name AS Abteilung From MOD_LV_Teilnehmer a
                                                                LEFT OUTER JOIN TBL_PERSONAL b on a.PersonalID = b.ID 
                                                                LEFT OUTER JOIN TBL_ABTEILUNGEN c on c.ID = b.AbteilungsID 
                                                                WHERE LehrgangID=@LehrgangID 
                                                                ORDER BY b.Nachname, b.Vorname";

        /// <summary>
        /// Gives the same count as the AbteilungsTeilnehmerZugewiesen subquery in
        /// ReservierungenSelectByLehrgangsID, but for one department at a time.
        /// </summary>
        public static string TeilnehmerSelectCountByLehrgangIDAbteilungID = @"Select count(*) From MOD_LV_Teilnehmer a inner join TBL_PERSONAL b on a.PersonalID = b.ID WHERE a.LehrgangID = @LehrgangID and b.AbteilungsID = @AbteilungID";
        /// <summary>
        /// Für die Zusatzinformation Personaldetails - Lehrgangsverwaltung - Geschichte
        /// </summary>
        public static string TeilnehmerGetLehrgaengeIDsByTeilnehmerID = @"SELECT LTRIM(RTRIM(str(LehrgangID))) + ', ' AS 'data()' FROM MOD_LV_Teilnehmer  WHERE PersonalID=@PersonalID FOR XML PATH('')";

        /// <summary>
        /// The column names match the arguments of clsLehrgaenge.AddLehrgang2Personal, which writes
        /// them into pTBL_PERSONAL_LEHRGAENGE as Schriftlich, Praktisch and Gesamt.
        /// </summary>
        public static string TeilnehmerInsert = "Insert into MOD_LV_Teilnehmer (LehrgangID, PersonalID, NoteTheorie, NotePraxis, NoteGesamt, TeilnahmeErfolgreich,Bemerkung) VALUES (@LehrgangID, @PersonalID, @NoteTheorie, @NotePraxis, @NoteGesamt, @TeilnahmeErfolgreich,@Bemerkung)";
        public static string TeilnehmerUpdate = "Update MOD_LV_Teilnehmer SET LehrgangID=@LehrgangID, PersonalID=@PersonalID, NoteTheorie=@NoteTheorie, NotePraxis=@NotePraxis, NoteGesamt=@NoteGesamt, TeilnahmeErfolgreich=@TeilnahmeErfolgreich,Bemerkung=@Bemerkung where ID=@ID";
        public static string TeilnehmerDelete = "Delete from MOD_LV_Teilnehmer Where ID=@ID";

        /// <summary>
        /// A DELETE that removes every row of that person in that course, duplicates included,
        /// unlike TeilnehmerDelete, which removes one row by ID.
        /// </summary>
        public static string TeilnehmerByPersonalIDLehrgangID = "Delete from MOD_LV_Teilnehmer Where PersonalID=@PersonalID AND LehrgangID=@LehrgangID";

        #endregion
    }
}
