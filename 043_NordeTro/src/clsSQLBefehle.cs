/*
 * Holds the SQL Server command texts for site inspections, their participants, defects, defect
 * photos and the lookup lists for defect types, kinds, texts, suggestions and statuses, plus reads
 * of objects, contacts, staff and documents. Every statement is a public static string with named
 * @ parameters, so a caller builds a command from one of these fields and must supply each
 * parameter the text names, using the exact spelling in the text. Inserts that end in OUTPUT
 * INSERTED.ID return the new key as a one-row result. Separate IDENT_CURRENT queries read a
 * table's current identity value, and a few updates must run in a set order.
 */
using System.Linq;

namespace NordeTro.BLL.Zugriff
{
    /// <summary>
    /// No member depends on an instance, and the fields are not readonly, so any code that assigns
    /// one changes the SQL for every later caller in the process.
    /// </summary>
    public class clsSQLBefehle
    {
        /// <summary>
        /// The constructor does nothing, because every member is static and needs no instance.
        /// </summary>
        public clsSQLBefehle()
        {

        }
        
        /// <summary>
        /// Links an existing contact to an inspection. The matching delete removes a link by its
        /// pair of keys.
        /// </summary>
        public static string InsertBegehungsTeilnehmer = "Insert into MOD_VB_BegehungenTeilnehmer (" +
                                                                            "BegehungID,TeilnehmerID) " +
                                                         "Values (" +
                                                                            "@BegehungID,@TeilnehmerID)";

        /// <summary>
        /// Links a staff member to an inspection. This is the third participant source counted and
        /// listed alongside contacts and free-text participants.
        /// </summary>
        public static string InsertBegehungsTeilnehmerPersonal = "Insert into MOD_VB_BegehungenTeilnehmerPersonal (" +
                                                                      "BegehungID,PersonalID) " +
                                                         "Values (" +
                                                                            "@BegehungID,@PersonalID)";

        /// <summary>
        /// Stores a participant who is neither a contact nor a staff member, with name and company
        /// entered directly for the inspection.
        /// </summary>
        public static string InsertBegehungsTeilnehmerCustom = "Insert into MOD_VB_BegehungenCustomTeilnehmer (" +
                                                                            "BegehungID,Anrede,Vorname,Nachname,Firma) " +
                                                         "Values (" +
                                                                            "@BegehungID,@Anrede,@Vorname,@Nachname,@Firma)";

        public static string InsertMangeltyp = "Insert into MOD_VB_Mangeltypen (" +
                                                                            "Bezeichnung) " +
                                                         "Values (" +
                                                                            "@Bezeichnung)";
       
        /// <summary>
        /// OUTPUT INSERTED.ID makes the insert return the new row's identity in the same round
        /// trip, so the caller can read it as a scalar.
        /// </summary>
        public static string InsertMangeltext = "Insert into MOD_VB_Mangeltexte (" +
                                                                            "Bezeichnung,MangelartID,Beschreibung) OUTPUT INSERTED.ID " +
                                        "Values (" +
                                                            "@Bezeichnung, @MangelartID, @Beschreibung)";

        /// <summary>
        /// Stores a defect for an inspection and returns its new ID. That ID can then be used for
        /// photos created earlier, through UpdateFotoMangelIDs.
        /// </summary>
        public static string InsertMangel = "Insert into MOD_VB_BegehungenMaengel (" +
                                                                            "MangeltypID,MangelartID,Mangeltext,Vorschlagtext,MangelstatusID,BegehungID," +
                                                                            "Ort,Fristende,Unverzueglich) OUTPUT INSERTED.ID " +
                                               "Values (" +
                                                                   "@MangeltypID,@MangeartID,@Mangeltext,@Vorschlagtext,@MangelstatusID,@BegehungID," + 
                                                                   "@Ort,@Fristende,@Unverzueglich)";
                                                
        /// <summary>
        /// ParentID places the new defect kind under another kind. This is the tree that
        /// SelectMangelartenbyParentID and SelectAllMangelarten read back.
        /// </summary>
        public static string InsertMangelarten = "Insert into MOD_VB_Mangelarten (" +
                                                                            "Bezeichnung,ParentID) OUTPUT INSERTED.ID " +
                                                         "Values (" +
                                                                            "@Bezeichnung, @ParentID)";

        public static string InsertStatus = "Insert into MOD_VB_Mangelstatus (" +
                                                                            "Bezeichnung,Farbe) OUTPUT INSERTED.ID " +
                                                         "Values (" +
                                                                            "@Bezeichnung,@Farbe)";

        public static string InsertVorschlagtext = "Insert into MOD_VB_Vorschlagtexte (" +
                                                                            "Bezeichnung,MangelartID,Beschreibung) OUTPUT INSERTED.ID " +
                                                         "Values (" +
                                                                            "@Bezeichnung,@MangelartID,@Beschreibung)";

        public static string InsertBegehung = "Insert into MOD_VB_Begehungen " +
                                                            "(Datum,Erinnerung,ObjektID,Beginn,Ende,Nummer,NachschauNoetig, SonstAufwand, AusstellerID, PKWKilometer, PKWAnzahl) OUTPUT INSERTED.ID " +
                                                            "Values " +
                                                            "(@Datum,@Erinnerung,@ObjektID,@Beginn,@Ende,@Nummer,@NachschauNoetig, @Aufwand, @AusstellerID, @PKWKilometer, @PKWAnzahl)";

        /// <summary>
        /// Stores a photo as binary data with its file name and returns the new ID. MangelID may
        /// hold -1 at this point; UpdateFotoMangelIDs later moves such rows onto a real defect.
        /// </summary>
        public static string InsertMangelFoto = "Insert into MOD_VB_MangelBilder (MangelID, Bild, Dateiname) OUTPUT INSERTED.ID values (@MangelID, @Bild, @Dateiname)";

        /// <summary>
        /// Deletes one contact link by its own row ID.
        /// DeleteBegehungsTeilnehmerbyBegehungsAndTeilnehmerID instead deletes by the inspection
        /// and contact pair.
        /// </summary>
        public static string DeleteTeilnehmerbyID = "Delete FROM MOD_VB_BegehungenTeilnehmer Where ID= @ID";

        /// <summary>
        /// Removes every row that links this contact to this inspection. If the same pair was
        /// inserted twice, both rows go.
        /// </summary>
        public static string DeleteBegehungsTeilnehmerbyBegehungsAndTeilnehmerID = "Delete FROM MOD_VB_BegehungenTeilnehmer Where TeilnehmerID= @TeilnehmerID AND BegehungID=@BegehungID";

        public static string DeleteBegehungsTeilnehmerPersonalByBegehungsAndPersonalID = "Delete FROM MOD_VB_BegehungenTeilnehmerPersonal Where PersonalID= @PersonalID AND BegehungID=@BegehungID";

        public static string DeleteBegehungsTeilnehmerCustombyID = "Delete FROM MOD_VB_BegehungenCustomTeilnehmer Where ID= @ID";
        
        public static string DeleteMangelbyID = "Delete From MOD_VB_BegehungenMaengel Where ID=@ID";
        
        public static string DeleteMangeltypbyID = "Delete From MOD_VB_Mangeltypen Where ID=@ID";

        public static string DeleteMangeltextbyID = "Delete From MOD_VB_Mangeltexte Where ID=@ID";

        public static string DeleteMangelartenbyID = "Delete From MOD_VB_Mangelarten Where ID=@ID";

        public static string DeleteStatusbyID = "Delete MOD_VB_Mangelstatus Where ID=@ID";

        public static string DeleteVorschlagtextbyID = "Delete MOD_VB_Vorschlagtexte Where ID= @ID";

        public static string DeleteMangelbyBegehungsID = "Delete FROM MOD_VB_BegehungenMaengel Where BegehungID= @ID";

        /// <summary>
        /// Deletes only the inspection row. Its defects, participants and photos are removed by
        /// their own statements.
        /// </summary>
        public static string DeleteBegehungbyID = "Delete FROM MOD_VB_Begehungen Where ID= @ID";
        
        public static string DeleteMangelFotobyID = "DELETE FROM MOD_VB_MangelBilder Where ID=@ID";

        public static string UpdateFotoMangelIDs = "UPDATE MOD_VB_MangelBilder SET MangelID = @ID Where MangelID=-1 AND ID=@FotoID";

        /// <summary>
        /// Repoints an existing contact link to another contact. The link row keeps its ID.
        /// </summary>
        public static string UpdateBegehungsTeilnehmerbyID = "Update MOD_VB_BegehungenTeilnehmer Set TeilnehmerID=@NewTeilnehmerID Where ID=@ID";

        public static string UpdateBegehungsTeilnehmerCustombyID = "Update MOD_VB_BegehungenCustomTeilnehmer Set Anrede=@Anrede,Vorname=@Vorname,Nachname=@Nachname,Firma=@Firma Where ID=@ID";

        /// <summary>
        /// Rewrites every editable column of a defect, including BegehungID, so passing another
        /// inspection's key moves the defect there.
        /// </summary>
        public static string UpdateMangelbyID = "Update MOD_VB_BegehungenMaengel Set MangeltypID=@MangeltypID , MangelartID=@MangelartID, Mangeltext=@Mangeltext, Vorschlagtext=@Vorschlagtext, MangelstatusID=@MangelstatusID, BegehungID=@BegehungID,Ort=@Ort,Fristende=@Fristende,Unverzueglich=@Unverzueglich Where ID=@ID";
        /// <summary>
        /// Rewrites every column that InsertBegehung fills, in place. The verbatim string keeps its
        /// line breaks, which SQL Server reads as whitespace.
        /// </summary>
        public static string UpdateBegehungbyID = @"Update MOD_VB_Begehungen Set Erinnerung=@Erinnerung , 
                                                                                Datum=@Datum,
                                                                                Beginn=@Beginn,
                                                                                Ende=@Ende,
                                                                                Nummer=@Nummer,
                                                                                NachschauNoetig=@NachschauNoetig,
                                                                                ObjektID=@ObjektID,
                                                                                SonstAufwand=@Aufwand,
                                                                                AusstellerID=@AusstellerID,
                                                                                PKWKilometer=@PKWKilometer,
                                                                                PKWAnzahl=@PKWAnzahl
                                                                                Where ID=@ID";

        public static string UpdateMangeltypbyID = "Update MOD_VB_Mangeltypen Set Bezeichnung=@Bezeichnung Where ID=@ID";
        
        public static string UpdateMangeltextbyID = "Update MOD_VB_Mangeltexte Set Bezeichnung=@Bezeichnung, Beschreibung = @Beschreibung Where ID=@ID";

        public static string UpdateMangelartenbyID = "Update MOD_VB_Mangelarten Set Bezeichnung=@Bezeichnung Where ID=@ID";


        public static string UpdateStatusbyID = "Update MOD_VB_Mangelstatus Set Bezeichnung=@Bezeichnung, Farbe=@Farbe Where ID=@ID";
        public static string UpdateIsInitial = @"UPDATE MOD_VB_Mangelstatus SET IsInitial = 0 WHERE ID != @ID;
                                                 UPDATE MOD_VB_Mangelstatus SET IsInitial = 1 WHERE ID = @ID;";

        public static string UpdateVorschlagtextbyID = "Update MOD_VB_Vorschlagtexte Set Bezeichnung=@Bezeichnung, Beschreibung = @Beschreibung Where ID=@ID";

 

        /// <summary>
        /// IDENT_CURRENT returns the last identity value generated for the named table in any
        /// session or scope, not just the caller's own insert.
        /// </summary>
        public static string strBegehungenGetLastID = "SELECT IDENT_CURRENT('MOD_VB_Begehungen')";

        public static string strMangelGetLastID = "SELECT IDENT_CURRENT('MOD_VB_BegehungenMaengel')";

        /// <summary>
        /// Reads a whole user row by key; the column set follows the table.
        /// </summary>
        public static string SelectBenutzerbyID = "Select * From tbl_Benutzer WHERE ID=@ID";

        /// <summary>
        /// Lists every inspection link of one contact, so it can show whether the contact still
        /// takes part anywhere.
        /// </summary>
        public static string SelectBegehungsbyTeilnehmerID = "Select * From MOD_VB_BegehungenTeilnehmer Where TeilnehmerID=@TeilnehmerID";

        public static string SelectTeilnehmerbyID = "Select * From tbl_Kontakte Where ID=@ID";
                
        /// <summary>
        /// Left outer joins keep a defect even when its status, kind or type key has no match;
        /// those names then come back NULL. AnzahlFotos counts the photo rows per defect with a
        /// correlated subquery, so a defect without photos shows 0.
        /// </summary>
        public static string SelectMangelbyBegehungsID = @"Select a.ID,b.Bezeichnung AS Status,b.Farbe,a.Mangeltext,a.Vorschlagtext,a.Ort,a.Fristende,a.Unverzueglich,
                                                            c.Bezeichnung as Mangelart,d.Bezeichnung as Mangeltyp,
                                                            (select count(*) from MOD_VB_MangelBilder where MangelID = a.ID) as AnzahlFotos  
                                                            From MOD_VB_BegehungenMaengel a 
                                                            left outer  Join MOD_VB_Mangelstatus b on a.MangelstatusID=b.ID 
                                                            left outer  Join MOD_VB_Mangelarten c on c.ID=a.MangelartID 
                                                            left outer  Join MOD_VB_Mangeltypen d on d.ID=a.MangeltypID 
                                                            Where a.BegehungID=@BegehungID";

        /// <summary>
        /// Same shape as the defects-per-inspection query, filtered by defect kind. The status name
        /// comes back under the plain column name Bezeichnung, not Status, and there is no colour
        /// or photo count.
        /// </summary>
        public static string SelectMangelbyMangelartID = @"Select a.ID,b.Bezeichnung,a.Mangeltext,a.Vorschlagtext,a.Ort,a.Fristende,a.Unverzueglich,
                                                            c.Bezeichnung as Mangelart,d.Bezeichnung as Mangeltyp 
                                                            From MOD_VB_BegehungenMaengel a 
                                                            left outer  Join MOD_VB_Mangelstatus b on a.MangelstatusID=b.ID 
                                                            left outer  Join MOD_VB_Mangelarten c on c.ID=a.MangelartID 
                                                            left outer  Join MOD_VB_Mangeltypen d on d.ID=a.MangeltypID 
                                                            Where a.MangelartID=@MangelartID";

        /// <summary>
        /// Same result shape as SelectMangelbyMangelartID, filtered by defect type.
        /// </summary>
        public static string SelectMangelbyMangeltypID = @"Select a.ID,b.Bezeichnung,a.Mangeltext,a.Vorschlagtext,a.Ort,a.Fristende,a.Unverzueglich,
                                                            c.Bezeichnung as Mangelart,d.Bezeichnung as Mangeltyp 
                                                            From MOD_VB_BegehungenMaengel a 
                                                            left outer  Join MOD_VB_Mangelstatus b on a.MangelstatusID=b.ID 
                                                            left outer  Join MOD_VB_Mangelarten c on c.ID=a.MangelartID 
                                                            left outer  Join MOD_VB_Mangeltypen d on d.ID=a.MangeltypID 
                                                            Where a.MangeltypID=@MangeltypID";

        public static string SelectMangelbyStatusID = @"Select a.ID,b.Bezeichnung,a.Mangeltext,a.Vorschlagtext,a.Ort,a.Fristende,a.Unverzueglich,
                                                            c.Bezeichnung as Mangelart,d.Bezeichnung as Mangeltyp 
                                                            From MOD_VB_BegehungenMaengel a 
                                                            left outer  Join MOD_VB_Mangelstatus b on a.MangelstatusID=b.ID 
                                                            left outer  Join MOD_VB_Mangelarten c on c.ID=a.MangelartID 
                                                            left outer  Join MOD_VB_Mangeltypen d on d.ID=a.MangeltypID 
                                                            Where a.MangelstatusID=@StatusID";

        /// <summary>
        /// Both joins are inner joins, so only defects that have a location document in OrtDokument
        /// and a matching status row appear. Each row pairs the defect with its document thumbnail,
        /// its position on it, and the status colour.
        /// </summary>
        public static string SelectMangelDokumentebyBegehungsID = @"Select a.ID as MangelID, b.ID as DokumentID, b.Name, a.OrtPosition, b.Thumbdaten, c.Farbe
                                                            From MOD_VB_BegehungenMaengel a 
                                                            inner Join TBL_DOKUMENTE b on a.OrtDokument=b.ID 
                                                            inner join MOD_VB_Mangelstatus c on c.ID = a.MangelstatusID
                                                            Where a.BegehungID=@BegehungID";

        /// <summary>
        /// Returns the status rows marked by UpdateIsInitial. After that update this is one row or
        /// none.
        /// </summary>
        public static string SelectInitialMangelStatus = "SELECT ID FROM MOD_VB_MANGELSTATUS WHERE IsInitial = 1";

        /// <summary>
        /// Lists one object's inspections, newest date first.
        /// </summary>
        public static string SelectBegehungbyObjektID = @"Select b.Bezeichnung,a.Datum,a.Erinnerung,a.ID,a.Beginn,a.Ende , a.NachschauNoetig
                                                            From MOD_VB_Begehungen a 
                                                            Inner Join tbl_Objekte b on b.ID=a.ObjektID 
                                                            Where a.ObjektID=@ObjektID ORDER by a.Datum DESC";

        /// <summary>
        /// The inner query builds one row per inspection with counts taken from correlated
        /// subqueries. The outer RANK numbers each object's inspections by date, newest first, so
        /// rang 1 marks the latest, and two inspections on the same date share a rank.
        /// AnzahlTeilnehmerGesamt adds contacts, free-text participants and staff. For example, 2
        /// contacts, 1 free-text participant and 3 staff give 6. AnzahlMaengelBehoben matches the
        /// status by its name 'Behoben'; if no status has that name, the count is 0.
        /// </summary>
        public static string SelectAllBegehungen = @"select 
                                                            *, RANK() over(partition by ObjektID order by Datum desc) as rang from (Select dbo.fngetStandortName('', b.StandortID) as Standort, b.Bezeichnung,a.Datum,a.Erinnerung,a.ID,a.Beginn,a.Ende, a.NachschauNoetig, b.Intervall, 
                                                            (select count(*) from MOD_VB_BegehungenMaengel where BegehungID = a.ID) AS AnzahlMaengel,
                                                            (select count(*) from MOD_VB_BegehungenTeilnehmer where BegehungID = a.ID) AS AnzahlTeilnehmer,
                                                            (select count(*) from MOD_VB_BegehungenCustomTeilnehmer where BegehungID = a.ID) AS AnzahlCustomTeilnehmer,
                                                            (select count(*) from MOD_VB_BegehungenTeilnehmer where BegehungID = a.ID) +(select count(*) from MOD_VB_BegehungenCustomTeilnehmer where BegehungID = a.ID) +(select count(*) from MOD_VB_BegehungenTeilnehmerPersonal where BegehungID = a.ID) AS AnzahlTeilnehmerGesamt,
                                                            (select count(*) from MOD_VB_BegehungenMaengel where BegehungID = a.ID AND MangelstatusID = (SELECT ID FROM MOD_VB_Mangelstatus WHERE Bezeichnung = 'Behoben')) AS AnzahlMaengelBehoben,
                                                            a.ObjektiD, b.StandortID, b.Nutzungsartid
                                                            From MOD_VB_Begehungen a 
                                                            Inner Join tbl_Objekte b on b.ID=a.ObjektID) as tmp";

        /// <summary>
        /// ObjektName puts the object number before the name only when the number is neither NULL
        /// nor empty. For example, '17' and 'Halle' give '17 - Halle', while '' and 'Halle' give
        /// 'Halle'. The staff join is a left join, so an inspection without an issuer still returns
        /// a row, with AusstellerName NULL.
        /// </summary>
        public static string SelectBegehungbyID = @"Select b.Bezeichnung,b.ID AS ObjektID, a.ID AS BegehungenID, a.Datum, a.Erinnerung,a.Beginn,a.Ende,a.Nummer, a.NachschauNoetig,
                                                            ISNULL(NULLIF(b.Objektnummer,'')  + ' - ', '')  + b.Bezeichnung  AS ObjektName,
                                                            a.PKWKilometer, a.PKWAnzahl, a.AusstellerID, a.SonstAufwand,
															(c.Nachname + ', ' + c.Vorname) AS AusstellerName
                                                            From MOD_VB_Begehungen a
                                                            Inner Join tbl_Objekte b on b.ID=a.ObjektID
                                                            LEFT OUTER JOIN TBL_PERSONAL c ON c.ID = a.AusstellerID
                                                            Where a.ID=@ID";

        /// <summary>
        /// Has no WHERE clause, so it returns every inspection with its object name, date and
        /// reminder value for the caller to filter.
        /// </summary>
        public static string SelectErinnerung = "Select b.Bezeichnung, b.ID, a.Datum, a.Erinnerung " + 
                                                            "From MOD_VB_Begehungen a " +
                                                            "Inner Join tbl_Objekte b on b.ID=a.ObjektID";

        /// <summary>
        /// The status join is an inner join, so a defect whose MangelstatusID matches no status
        /// returns no row. The document join is outer, so DokumentID and Name are NULL when no
        /// location document is set.
        /// </summary>
        public static string SelectMangelbyMangelID = "Select a.*, b.Farbe, c.ID as DokumentID, c.Name as Name " +
                                                            " From MOD_VB_BEGEHUNGENMAENGEL a inner join MOD_VB_Mangelstatus b on a.MangelstatusID = b.ID left outer join TBL_DOKUMENTE c on c.id = a.OrtDokument " +
                                                            "Where a.ID=@ID ";

        /// <summary>
        /// The inner join drops an object whose usage kind key matches no row in tbl_Nutzungsarten.
        /// </summary>
        public static string SelectObjektbyID = "Select a.Bezeichnung, b.Name As Nutzungsart,a.NutzungsartID " +
                                                            "From tbl_Objekte a Inner Join tbl_Nutzungsarten b on a.NutzungsartID=b.ID " +
                                                            "Where a.ID=@ID";

        /// <summary>
        /// Like every object list below, this returns only objects with Brandschaupflichtig = 1.
        /// </summary>
        public static string SelectAllObjekt = "Select *, dbo.fnGetStandortName('', StandortID) AS StandortName From tbl_Objekte where Brandschaupflichtig = 1";

        /// <summary>
        /// Builds ObjektName with the same number prefix rule as SelectBegehungbyID.
        /// </summary>
        public static string SelectAllObjektAtObjekttypen = "Select a.ID, a.Bezeichnung, b.Name As Nutzungsart,a.NutzungsartID, ISNULL(NULLIF(a.Objektnummer,'') + ' - ', '')  + a.Bezeichnung AS ObjektName " +
                                                            "From tbl_Objekte a Inner Join tbl_Nutzungsarten b on a.NutzungsartID=b.ID where a.Brandschaupflichtig = 1";

        /// <summary>
        /// The address is the street value and the house number value from the object's data
        /// fields, chosen by CodeFlag and joined with a space. For example, 'Hauptweg' and '4' give
        /// 'Hauptweg 4'. If either value is missing, Anschrift is NULL. Each subquery must return
        /// at most one value per object.
        /// </summary>
        public static string SelectAllObjektAtObjekttypenMitAdresse = @"SELECT a.ID, a.Bezeichnung, b.Name AS Nutzungsart, a.NutzungsartID, ISNULL(NULLIF(a.Objektnummer,'') + ' - ', '')  + a.Bezeichnung AS ObjektName, c.Anschrift
                                                                        FROM
                                                                        TBL_OBJEKTE AS a
                                                                        JOIN TBL_NUTZUNGSARTEN AS b ON a.NutzungsartID=b.ID
                                                                        JOIN
                                                                        (SELECT o.ID AS ObjektID, o.Bezeichnung,
                                                                        (SELECT Wert FROM
                                                                        TBL_OBJEKTE_DATEN AS d join TBL_FELDDEFINITIONEN AS e ON d.FeldDefinitionenID = e.ID WHERE ObjektID = o.ID AND e.CodeFlag = 'O_Strasse'
                                                                        )+ ' ' +(SELECT Wert FROM (TBL_OBJEKTE_DATEN AS d join TBL_FELDDEFINITIONEN AS e ON d.FeldDefinitionenID = e.ID) WHERE ObjektID = o.ID AND e.CodeFlag = 'O_Hausnummer'
                                                                        ) as Anschrift FROM TBL_OBJEKTE o) c
                                                                        ON a.ID=c.ObjektID
                                                                        where a.Brandschaupflichtig = 1";

        public static string SelectMangeltypbyID = "Select ID, Bezeichnung From MOD_VB_Mangeltypen Where ID=@ID";

        public static string SelectAllMangeltypen = "Select ID, Bezeichnung From MOD_VB_Mangeltypen";

        public static string SelectMangeltextbyMangelartID = "Select ID, Bezeichnung, MangelartID, Beschreibung From MOD_VB_Mangeltexte Where MangelartID=@MangelartID";

        public static string SelectMangeltextbyID = "Select ID, Bezeichnung, MangelartID, Beschreibung From MOD_VB_Mangeltexte Where ID=@ID";

        public static string SelectAllMangeltexte = "Select ID, Bezeichnung, MangelartID, Beschreibung From MOD_VB_Mangeltexte";

        /// <summary>
        /// Returns the identity most recently generated in the defect text table.
        /// </summary>
        public static string SelectMangeltexteGetLastID = "SELECT IDENT_CURRENT('MOD_VB_Mangeltexte')";

        /// <summary>
        /// Returns the direct children of one defect kind; it does not walk deeper levels.
        /// </summary>
        public static string SelectMangelartenbyParentID = "Select ID, Bezeichnung, ParentID From MOD_VB_Mangelarten Where ParentID=@ParentID";

        public static string SelectMangelartenbyID = "Select ID, Bezeichnung, ParentID From MOD_VB_Mangelarten Where ID=@ID";

        /// <summary>
        /// Sorting by ParentID groups siblings together, so a caller can build the kind tree in one
        /// pass.
        /// </summary>
        public static string SelectAllMangelarten = "Select ID, Bezeichnung, ParentID From MOD_VB_Mangelarten order by ParentID";

        public static string SelectMangelartenGetLastID = "SELECT IDENT_CURRENT('MOD_VB_Mangelarten')";

        /// <summary>
        /// TOP 1 limits the result to a single name, so the caller can read it as a scalar.
        /// </summary>
        public static string SelectMangelartBezeichnungByID = "SELECT TOP 1 Bezeichnung FROM MOD_VB_Mangelarten WHERE ID = @ID";

        /// <summary>
        /// Also returns IsInitial, so the caller can see which status UpdateIsInitial marked.
        /// </summary>
        public static string SelectStatusbyID = "Select ID, Bezeichnung, Farbe, IsInitial From MOD_VB_Mangelstatus Where ID=@ID";

        public static string SelectAllStatus = "Select ID, Bezeichnung, Farbe, IsInitial From MOD_VB_Mangelstatus";

        public static string SelectVorschlagtextbyMangelartID = "Select ID, Bezeichnung, MangelartID, Beschreibung From MOD_VB_Vorschlagtexte Where MangelartID=@MangelartID";

        public static string SelectVorschlagtextbyID = "Select ID, Bezeichnung, MangelartID, Beschreibung From MOD_VB_Vorschlagtexte Where ID=@ID";

        public static string SelectAllVorschlagtext = "Select ID, Bezeichnung, MangelartID, Beschreibung From MOD_VB_Vorschlagtexte";

        public static string SelectVorschlagtextGetLastID = "SELECT IDENT_CURRENT('MOD_VB_Vorschlagtexte')";

        /// <summary>
        /// Reads a single suggestion title as a scalar, in the same way as
        /// SelectMangelartBezeichnungByID.
        /// </summary>
        public static string SelectVorschlagtextBezeichnungByID = "SELECT TOP 1 Bezeichnung FROM MOD_VB_Vorschlagtexte WHERE ID = @ID";

        public static string SelectAllTeilnehmerVerfuegbar = "Select distinct a.ID, a.Anrede, a.Vorname, a.Nachname " +
                                                            "From tbl_Kontakte a " +
                                                            "Where a.ID NOT IN (SELECT TeilnehmerID FROM MOD_VB_BegehungenTeilnehmer WHERE BegehungID = @BegehungID) " +
                                                            "ORDER BY a.Nachname DESC";
        /// <summary>
        /// Offers only staff not yet linked to the inspection, with Name formed as surname, comma,
        /// first name, and sorted ascending.
        /// </summary>
        public static string SelectAllTeilnehmerPersonalVerfuegbar = @"SELECT ID, (Nachname + ', ' +  Vorname) as Name
                                                                    FROM dbo.TBL_PERSONAL p
	                                                                WHERE p.ID NOT IN (SELECT PersonalID FROM MOD_VB_BegehungenTeilnehmerPersonal WHERE BegehungID = @BegehungID)
	                                                                order by p.Nachname, p.Vorname";

        /// <summary>
        /// Merges the three participant sources into one list with the same columns. TeilnehmerID
        /// is set only for contacts, and PersonalID only for staff. For free-text participants both
        /// are NULL and ID is their own row key. For staff, Firma comes from the data field with
        /// CodeFlag HUD2_ZUGEHOERIGKEIT. The final ORDER BY sorts the whole union by surname and
        /// then first name.
        /// </summary>
        public static string SelectAllBegehungsTeilnehmerbyBegehungsID = "Select a.ID, a.TeilnehmerID, null as PersonalID, a.BegehungID, b.Anrede, b.Vorname, b.Nachname, b.Firma " +
                                                            "From MOD_VB_BegehungenTeilnehmer a " +
                                                            "left outer Join tbl_Kontakte b on b.ID=a.TeilnehmerID " +
                                                            "Where a.BegehungID=@BegehungID\r\n " +
                                                            "union all\r\n" +
                                                            "select a.ID, null, null , a.BegehungID, a.Anrede, a.Vorname, a.Nachname, a.Firma\r\n" +
                                                            "From MOD_VB_BegehungenCustomTeilnehmer a " +
                                                            "Where a.BegehungID=@BegehungID\r\n" +
															"union all\r\n" +
															@"SELECT a.ID, null, a.PersonalID, a.BegehungID, b.Anrede, b.Vorname, b.Nachname
																					,(SELECT Wert From pTBL_PERSONAL_DATEN 
																					LEFT OUTER join TBL_FELDDEFINITIONEN 
																					on TBL_FELDDEFINITIONEN.ID = pTBL_PERSONAL_DATEN.FeldDefinitionenID 
																					where TBL_FELDDEFINITIONEN.CodeFlag = 'HUD2_ZUGEHOERIGKEIT' 
																					AND pTBL_PERSONAL_DATEN.PersonalID = a.PersonalID) AS Firma
																					FROM MOD_VB_BegehungenTeilnehmerPersonal a 
                                                                    INNER JOIN TBL_PERSONAL b ON b.ID = a.PersonalID
																					WHERE a.BegehungID = @BegehungID
                                                            ORDER BY Nachname, Vorname ASC";

        public static string SelectCustomTeilnehmerbyID = "SELECT * FROM MOD_VB_BegehungenCustomTeilnehmer WHERE ID=@ID";

        /// <summary>
        /// Returns all photo rows of a defect, including the image data. Passing -1 returns photos
        /// not yet attached to any defect.
        /// </summary>
        public static string SelectFotosByMangelID = "SELECT * FROM MOD_VB_MangelBilder WHERE MangelID = @MangelID";

        /// <summary>
        /// Returns only the binary content of a stored document.
        /// </summary>
        public static string SelectDokumentByDokumentID = "SELECT Daten FROM TBL_DOKUMENTE WHERE ID = @DokumentID";

        /// <summary>
        /// Returns the object data rows for the three inspection date fields. The CodeFlag filter
        /// in WHERE drops rows whose field definition has no match, even though the join is a left
        /// join.
        /// </summary>
        public static string SelectCodeFlagFelder = @"SELECT A.ObjektID, A.FeldDefinitionenID from TBL_OBJEKTE_DATEN AS A
                                                    left join TBL_FELDDEFINITIONEN AS B ON A.FeldDefinitionenID = B.ID
                                                    WHERE ObjektID = @ID AND (CodeFlag = 'VB_TERMINDURCH' OR CodeFlag = 'VB_TERMINAM' or CodeFlag = 'VB_LASTBVS')";
    }
}
