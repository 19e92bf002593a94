/*
 * Central store of the SQL text and stored-procedure names used by the data-access classes,
 * grouped by module. Each field is a public static string that callers pass to Global.DAL together
 * with their own parameter collection, so the placeholder names here must match the names those
 * callers add. Some statements are extended at run time: DienstbuchSelectAllOpen receives appended
 * AND conditions. The Dienstbuch queries build display names in SQL and inner-join the service
 * type. Entries whose type is missing therefore never appear in those lists.
 */
using System.Linq;

namespace WelsaLia.BLL
{
    class clsSQLBefehle
    {

        #region Dienstbuch

        /// <summary>
        /// IDENT_CURRENT returns the last identity value generated for the table in any session. It
        /// is not tied to the caller's own insert.
        /// </summary>
        public static string DienstbuchGetLastID = "SELECT IDENT_CURRENT('MOD_DB_Dienstbuch')";

        /// <summary>
        /// Names are built as trimmed Vorname + space + Nachname, with NULL parts treated as empty.
        /// For example, NULL and 'X' become ' X' and then 'X', and two NULLs give ''. The left
        /// joins keep the row when the leader, creator or department is missing. The inner join on
        /// MOD_DB_Dienstarten drops it when the type is missing.
        /// </summary>
        public static string DienstbuchSelectByID = @"Select d.Bezeichnung, a.*, LTRIM(RTRIM(ISNULL(b.Vorname, '') + ' ' + ISNULL(b.Nachname, ''))) as Einsatzleiter,
                                                    LTRIM(RTRIM(ISNULL(c.Vorname, '') + ' ' + ISNULL(c.Nachname, '')))  as Ersteller,
                                                    f.Name AS Abteilung 
                                                    From MOD_DB_Dienstbuch a 
                                                    left join TBL_PERSONAL b on b.ID = a.EinsatzleiterID
                                                    left join TBL_BENUTZER c on c.ID = a.ErstelltVon
                                                    inner join MOD_DB_Dienstarten d on d.ID = a.DienstartID 
                                                    left outer join TBL_ABTEILUNGEN f on f.ID = a.AbteilungID
                                                    WHERE a.ID=@ID";

        /// <summary>
        /// There is no WHERE or ORDER BY, so every entry is returned in an order the server
        /// chooses. Alias e joins TBL_BENUTZER a second time to name the user who closed the entry.
        /// </summary>
        public static string DienstbuchSelectAll = @"Select  a.Einsatznummer, d.Bezeichnung, a.ID, a.AbteilungID, a.DienstartID, a.EinsatzleiterID, a.StandortID, a.Start, a.Ende, a.Ort, 
                                                    LTRIM(RTRIM(ISNULL(b.Vorname, '') + ' ' + ISNULL(b.Nachname, ''))) as Einsatzleiter, a.Memo,
                                                    a.Bemerkung, a.ErstelltVon, a.ErstelltAm, LTRIM(RTRIM(ISNULL(c.Vorname, '') + ' ' + ISNULL(c.Nachname, '')))  as Ersteller,
                                                    a.Abgeschlossen, a.AbgeschlossenAm, a.AbgeschlossenVon, a.Imported,
                                                    LTRIM(RTRIM(ISNULL(e.Vorname, '') + ' ' + ISNULL(e.Nachname, '')))  as AbgeschlossenVonName,
                                                    f.Name AS Abteilung
                                                    from MOD_DB_Dienstbuch a
                                                    left join TBL_PERSONAL b on b.ID = a.EinsatzleiterID
                                                    left join TBL_BENUTZER c on c.ID = a.ErstelltVon
                                                    inner join MOD_DB_Dienstarten d on d.ID = a.DienstartID
                                                    left outer join TBL_BENUTZER e on e.ID = a.AbgeschlossenVon 
                                                    left outer join TBL_ABTEILUNGEN f on f.ID = a.AbteilungID";

        /// <summary>
        /// Filters on the service type (the widget passes the chosen Dienstart ID as @ArtID).
        /// Callers may append further AND conditions, so the text must keep ending in a
        /// WHERE clause.
        /// </summary>
        public static string DienstbuchSelectAllOpen = @"Select  a.Einsatznummer, d.Bezeichnung, a.ID, a.AbteilungID, a.DienstartID, a.EinsatzleiterID, a.StandortID, a.Start, a.Ende, a.Ort, 
                                                    LTRIM(RTRIM(ISNULL(b.Vorname, '') + ' ' + ISNULL(b.Nachname, ''))) as Einsatzleiter, a.Memo,
                                                    a.Bemerkung, a.ErstelltVon, a.ErstelltAm, LTRIM(RTRIM(ISNULL(c.Vorname, '') + ' ' + ISNULL(c.Nachname, '')))  as Ersteller,
                                                    a.Abgeschlossen, a.AbgeschlossenAm, a.AbgeschlossenVon, a.Imported,
                                                    LTRIM(RTRIM(ISNULL(e.Vorname, '') + ' ' + ISNULL(e.Nachname, '')))  as AbgeschlossenVonName,
                                                    f.Name AS Abteilung
                                                    from MOD_DB_Dienstbuch a
                                                    left join TBL_PERSONAL b on b.ID = a.EinsatzleiterID
                                                    left join TBL_BENUTZER c on c.ID = a.ErstelltVon
                                                    inner join MOD_DB_Dienstarten d on d.ID = a.DienstartID
                                                    left outer join TBL_BENUTZER e on e.ID = a.AbgeschlossenVon 
                                                    left outer join TBL_ABTEILUNGEN f on f.ID = a.AbteilungID
                                                    where a.DienstartID = @ArtID";

        /// <summary>
        /// OUTPUT INSERTED.ID makes the insert return the new row's ID as a single scalar.
        /// Einsatznummer, StandortID and the closing columns are not set here.
        /// </summary>
        public static string DienstbuchInsert = "Insert into MOD_DB_Dienstbuch (AbteilungID, DienstartID, EinsatzleiterID, Start, Ende, Ort, Memo, Bemerkung, ErstelltVon) OUTPUT INSERTED.ID VALUES (@ABTEILUNGID, @DienstartID, @EinsatzleiterID, @Start, @Ende, @ORT, @Memo, @BEMERKUNG, @ErstelltVon)";

        /// <summary>
        /// There is no Abgeschlossen condition, so this statement also changes closed entries.
        /// ErstelltVon and the closing columns are not part of the SET list.
        /// </summary>
        public static string DienstbuchUpdate = "Update MOD_DB_Dienstbuch SET AbteilungID=@ABTEILUNGID, DienstartID=@DienstartID, EinsatzleiterID=@EinsatzleiterID, Start=@Start, Ende=@Ende, Ort=@ORT, Memo=@Memo, Bemerkung=@BEMERKUNG WHERE ID=@ID";

        /// <summary>
        /// Both flags must be 0. Closed or imported entries stay, and the statement then affects no
        /// row.
        /// </summary>
        public static string DienstbuchDelete = "Delete from MOD_DB_Dienstbuch Where ID=@ID AND Abgeschlossen = 0 AND Imported = 0";

        /// <summary>
        /// Closing is one-way in this class: no statement here resets Abgeschlossen.
        /// </summary>
        public static string DienstbuchSetAbgeschlossen = "Update MOD_DB_Dienstbuch SET Abgeschlossen = 1, AbgeschlossenAm=@AbgeschlossenAm, AbgeschlossenVon=@AbgeschlossenVon WHERE ID=@ID";

        #endregion

        #region Dienstbuch Dokumente

        /// <summary>
        /// Both joins are inner, so only documents that have a link row and a known document type
        /// are returned. The result carries the DienstbuchID of each link.
        /// </summary>
        public static string DienstbuchDokumentGetByIDInfo = @"SELECT 
                                                                MOD_DB_DOKUMENTE.ID, 
                                                                MOD_DB_DOKUMENTE.Name,
                                                                MOD_DB_DOKUMENTE.Beschreibung, 
                                                                MOD_DB_DOKUMENTE.Groesse,
                                                                MOD_DB_DIENSTBUCH_DOKUMENTE.DokumentenartID,
                                                                TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart,
                                                                MOD_DB_DIENSTBUCH_DOKUMENTE.DienstbuchID
                                                                FROM MOD_DB_DOKUMENTE 
                                                                INNER JOIN MOD_DB_DIENSTBUCH_DOKUMENTE ON MOD_DB_DOKUMENTE.ID = MOD_DB_DIENSTBUCH_DOKUMENTE.DokumentID 
                                                                INNER JOIN TBL_DOKUMENTE_ARTEN ON MOD_DB_DIENSTBUCH_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID 
                                                                WHERE (MOD_DB_DOKUMENTE.ID = @ID)";

        /// <summary>
        /// Thumbdaten is included for list display, Daten is not. That keeps the result small.
        /// </summary>
        public static string DienstbuchDokumenteGetByDienstbuchID = @"SELECT 
                                                                MOD_DB_DOKUMENTE.ID, 
                                                                MOD_DB_DOKUMENTE.Name,
                                                                MOD_DB_DOKUMENTE.Beschreibung, 
                                                                MOD_DB_DOKUMENTE.Groesse,
                                                                MOD_DB_DOKUMENTE.Thumbdaten,
                                                                TBL_DOKUMENTE_ARTEN.Dokumentenart AS Dokumentenart
                                                                FROM MOD_DB_DOKUMENTE 
                                                                INNER JOIN MOD_DB_DIENSTBUCH_DOKUMENTE ON MOD_DB_DOKUMENTE.ID = MOD_DB_DIENSTBUCH_DOKUMENTE.DokumentID 
                                                                INNER JOIN TBL_DOKUMENTE_ARTEN ON MOD_DB_DIENSTBUCH_DOKUMENTE.DokumentenartID = TBL_DOKUMENTE_ARTEN.ID 
                                                                WHERE (MOD_DB_DIENSTBUCH_DOKUMENTE.DienstbuchID = @DIENSTBUCHID)";

        /// <summary>
        /// This is the only document query that returns the file content (Daten) and the Referenz
        /// column.
        /// </summary>
        public static string DienstbuchDokumentGetByID = "SELECT  ID, Name, Beschreibung, Daten, Groesse, Referenz, Thumbdaten FROM MOD_DB_DOKUMENTE WHERE ID = @ID";

        /// <summary>
        /// Deletes from the link table by the link row's own ID. The document row in
        /// MOD_DB_DOKUMENTE stays.
        /// </summary>
        public static string DienstbuchDokumentDeleteByID = "DELETE FROM MOD_DB_DIENSTBUCH_DOKUMENTE WHERE ID = @ID";

        public static string DienstbuchDokumentUpdateBeschreibung = "UPDATE MOD_DB_DOKUMENTE SET BESCHREIBUNG = @BESCHREIBUNG WHERE ID = @ID";

        /// <summary>
        /// The match is on DOKUMENTID, so every link row of that document is updated, including its
        /// Dienstbuch.
        /// </summary>
        public static string DienstbuchDokumentUpdateDokumentenart = "UPDATE MOD_DB_DIENSTBUCH_DOKUMENTE SET DokumentenartID = @DOKUMENTENARTID, DIENSTBUCHID = @DIENSTBUCHID WHERE DOKUMENTID = @DOKUMENTID";

        /// <summary>
        /// This is a stored-procedure name, not SQL text. The caller runs it through
        /// excecuteStoredProcedure, so its parameter names must match the procedure's.
        /// </summary>
        public static string DienstbuchDokumentInsert = "hudiv_addDienstbuch_Dokument";

        public static string DienstbuchDokumentInsertREF = "hudiv_addDienstbuch_Dokument_REF";

        #endregion

        #region Einsatzkräfte

        /// <summary>
        /// This returns the table's latest identity from any session, the same as
        /// DienstbuchGetLastID.
        /// </summary>
        public static string EinsatzkraefteGetLastID = "SELECT IDENT_CURRENT('MOD_DB_Einsatzkraefte')";

        public static string EinsatzkraefteSelectByID = "Select * From MOD_DB_Einsatzkraefte WHERE ID=@ID";

        /// <summary>
        /// Funkkennung is looked up as the TBL_INVENTAR_DATEN value whose field definition has
        /// CodeFlag 'FAHRZEUG_FUNKKENNUNG'. As a scalar subquery it must yield at most one row per
        /// item, or the statement fails. KennungBezeichnung joins it with the item name, for
        /// example '12' + ' - ' + 'X' gives '12 - X'. If either part is NULL, the + concatenation
        /// gives NULL. The department comes from the person's record, not from the Dienstbuch.
        /// </summary>
        public static string EinsatzkraefteSelectByDienstbuchID = @"Select a.*, c.ID AS AbteilungID, c.Name AS Abteilung, d.Bezeichnung AS InventarBezeichnung, 
                                                                (SELECT x.WERT FROM TBL_INVENTAR_DATEN x LEFT OUTER JOIN TBL_FELDDEFINITIONEN z on z.ID = x.FeldDefinitionenID WHERE z.CodeFlag = 'FAHRZEUG_FUNKKENNUNG' AND x.InventarID = a.InventarID) AS Funkkennung, 
                                                                ((SELECT x.WERT FROM TBL_INVENTAR_DATEN x LEFT OUTER JOIN TBL_FELDDEFINITIONEN z on z.ID = x.FeldDefinitionenID WHERE z.CodeFlag = 'FAHRZEUG_FUNKKENNUNG' AND x.InventarID = a.InventarID) + ' - ' + d.Bezeichnung) AS KennungBezeichnung 
                                                                From MOD_DB_Einsatzkraefte a                                                                
                                                                LEFT OUTER JOIN TBL_PERSONAL b on a.PersonalID = b.ID 
                                                                LEFT OUTER JOIN TBL_ABTEILUNGEN c on c.ID = b.AbteilungsID 
                                                                LEFT OUTER JOIN TBL_Inventar d ON d.ID = a.InventarID 
                                                                WHERE DienstbuchID=@DienstbuchID 
                                                                ORDER BY b.Nachname, b.Vorname";

        /// <summary>
        /// These are the same columns as EinsatzkraefteSelectByDienstbuchID, narrowed to one person
        /// and without ORDER BY.
        /// </summary>
        public static string EinsatzkraftSelectByDienstbuchUndTeilnehmer = @"Select a.*, c.ID AS AbteilungID, c.Name AS Abteilung, d.Bezeichnung AS InventarBezeichnung,  
                                                                            (SELECT x.WERT FROM TBL_INVENTAR_DATEN x LEFT OUTER JOIN TBL_FELDDEFINITIONEN z on z.ID = x.FeldDefinitionenID WHERE z.CodeFlag = 'FAHRZEUG_FUNKKENNUNG' AND x.InventarID = a.InventarID) AS Funkkennung, 
                                                                            ((SELECT x.WERT FROM TBL_INVENTAR_DATEN x LEFT OUTER JOIN TBL_FELDDEFINITIONEN z on z.ID = x.FeldDefinitionenID WHERE z.CodeFlag = 'FAHRZEUG_FUNKKENNUNG' AND x.InventarID = a.InventarID) + ' - ' + d.Bezeichnung) AS KennungBezeichnung
                                                                            From MOD_DB_Einsatzkraefte a
                                                                            LEFT OUTER JOIN TBL_PERSONAL b on a.PersonalID = b.ID 
                                                                            LEFT OUTER JOIN TBL_ABTEILUNGEN c on c.ID = b.AbteilungsID 
                                                                            LEFT OUTER JOIN TBL_Inventar d ON d.ID = a.InventarID 
                                                                            WHERE DienstbuchID=@DienstbuchID AND PersonalID=@PERSONALID";
        
        /// <summary>
        /// FOR XML PATH('') with the 'data()' column folds all matching rows into a single string
        /// value, each DienstbuchID followed by ', '. str() right-pads the number to a fixed width,
        /// which is why LTRIM and RTRIM strip the spaces first.
        /// </summary>
        public static string EinsatzkraefteGetDienstbuchIDsByTeilnehmerID = "SELECT LTRIM(RTRIM(str(DienstbuchID))) + ', ' AS 'data()' FROM MOD_DB_Einsatzkraefte  WHERE PersonalID=@PersonalID FOR XML PATH('')";
        
        /// <summary>
        /// The vehicle (InventarID) and the billing flag are stored per person and Dienstbuch row.
        /// </summary>
        public static string EinsatzkraefteInsert = "Insert into MOD_DB_Einsatzkraefte (DienstbuchID, PersonalID, InventarID, Abrechnungsrelevant) VALUES (@DienstbuchID, @PersonalID, @INVENTARID, @ABRECHNUNGSRELEVANT)";
        
        /// <summary>
        /// Every column is rewritten, so the caller must pass the unchanged values as well.
        /// </summary>
        public static string EinsatzkraefteUpdate = "Update MOD_DB_Einsatzkraefte SET DienstbuchID=@DienstbuchID, PersonalID=@PersonalID, InventarID=@INVENTARID, Abrechnungsrelevant=@ABRECHNUNGSRELEVANT where ID=@ID";
        
        public static string EinsatzkraefteDelete = "Delete from MOD_DB_Einsatzkraefte Where ID=@ID";
        
        /// <summary>
        /// Removes all rows of this person in this Dienstbuch, not just one.
        /// </summary>
        public static string EinsatzkraefteDeleteByPersonalIDDienstbuchID = "Delete from MOD_DB_Einsatzkraefte Where PersonalID=@PersonalID AND DienstbuchID=@DienstbuchID";

        /// <summary>
        /// Counts the people assigned to one item in one Dienstbuch. It returns 0 when none are
        /// assigned.
        /// </summary>
        public static string EinsatzkraefteGetMannstaerkeByDienstbuchIDUndInventar = "SELECT COUNT(ID) FROM MOD_DB_Einsatzkraefte WHERE DienstbuchID = @DIENSTBUCHID AND InventarID = @INVENTARID";
        #endregion

        #region Inventar

        public static string InventarGetLastID = "SELECT IDENT_CURRENT('MOD_DB_Inventar')";
        
        public static string InventarSelectByID = "Select * From MOD_DB_Inventar WHERE ID=@ID";

        /// <summary>
        /// Rows are sorted by the computed Funkkennung. Items without a value have NULL there and
        /// sort first in ascending order.
        /// </summary>
        public static string InventarSelectByDienstbuchID =  @"SELECT a.*, b.Bezeichnung,
                                                            (SELECT x.WERT FROM TBL_INVENTAR_DATEN x LEFT OUTER JOIN TBL_FELDDEFINITIONEN z on z.ID = x.FeldDefinitionenID WHERE z.CodeFlag = 'FAHRZEUG_FUNKKENNUNG' AND x.InventarID = a.InventarID) AS Funkkennung,
                                                            ((SELECT x.WERT FROM TBL_INVENTAR_DATEN x LEFT OUTER JOIN TBL_FELDDEFINITIONEN z on z.ID = x.FeldDefinitionenID WHERE z.CodeFlag = 'FAHRZEUG_FUNKKENNUNG' AND x.InventarID = a.InventarID) + ' - ' + b.Bezeichnung) AS KennungBezeichnung
                                                            FROM MOD_DB_Inventar AS a
                                                            left outer JOIN TBL_INVENTAR b on a.InventarID = b.ID 
                                                            WHERE DienstbuchID=@DienstbuchID
                                                            ORDER BY Funkkennung";
        
        public static string InventarInsert = "Insert into MOD_DB_Inventar (DienstbuchID, InventarID) VALUES (@DienstbuchID, @InventarID)";
        
        /// <summary>
        /// Deletes by the row's own ID, whereas InventarDeleteByInventarIDDienstbuchID deletes by
        /// item and Dienstbuch.
        /// </summary>
        public static string InventarDelete = "Delete from MOD_DB_Inventar Where ID=@ID";

        public static string InventarDeleteByInventarIDDienstbuchID = "Delete from MOD_DB_Inventar Where InventarID=@InventarID AND DienstbuchID=@DienstbuchID";
        #endregion

        #region Dienstarten

        public static string DienstartSelectByID = "SELECT ID, Bezeichnung FROM MOD_DB_Dienstarten WHERE ID=@ID";

        /// <summary>
        /// There is no ORDER BY, so list order depends on the server.
        /// </summary>
        public static string DienstartSelectAll = "SELECT ID, Bezeichnung FROM MOD_DB_Dienstarten";

        public static string DienstartInsert = "INSERT INTO MOD_DB_Dienstarten (BEZEICHNUNG) VALUES (@BEZEICHNUNG)";

        /// <summary>
        /// This statement has no usage check. DienstartGetUsageCountByID is the separate count that
        /// a caller can consult first.
        /// </summary>
        public static string DienstartDelete = "DELETE FROM MOD_DB_Dienstarten WHERE ID=@ID";

        public static string DienstartUpdate = "UPDATE MOD_DB_Dienstarten SET BEZEICHNUNG=@BEZEICHNUNG WHERE ID=@ID";

        /// <summary>
        /// Counts Dienstbuch rows referencing the type, closed or not.
        /// </summary>
        public static string DienstartGetUsageCountByID = "SELECT COUNT(*) FROM MOD_DB_Dienstbuch WHERE DienstartID = @DienstartID";

        #endregion

        #region Einsatzleiter

        /// <summary>
        /// Reads a single value from the application settings table by its key. An absent key gives
        /// no row.
        /// </summary>
        public static string EinsatzleiterGetPGs = "SELECT Wert FROM TBL_ANWENDUNG WHERE Schluessel = 'DB_EINSATZLEITER_PGS'";

        #endregion

        #region Atemschutz
        /// <summary>
        /// The breathing-protection time is stored per person and Dienstbuch on the assignment row.
        /// </summary>
        public static string AtemSchutzGetZeitByDienstbuchAndPersonal = "SELECT ZeitAtemschutz FROM MOD_DB_Einsatzkraefte WHERE DienstbuchID = @DIENSTBUCHID AND PersonalID = @PERSONALID";

        /// <summary>
        /// Updates every assignment row of that person in that Dienstbuch.
        /// </summary>
        public static string AtemschutzSaveZeit = "UPDATE MOD_DB_Einsatzkraefte SET ZeitAtemschutz = @ZEITATEMSCHUTZ WHERE DienstbuchID = @DIENSTBUCHID AND PersonalID = @PERSONALID";
        #endregion
    }
}
