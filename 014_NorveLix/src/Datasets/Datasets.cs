/*
 * Builds catalogs of named SQL query templates for five kinds of record: inventory items,
 * personnel, inspections, fire safety walkthroughs and training courses. Each method returns a new
 * DataTable with the string columns Name, Beschreibung and Wert, and Wert holds the SQL text.
 * Nothing here opens a connection or runs a query, and each call builds its own table, so callers
 * share no state. Every query filters by an identifier written as an @int:NAME token, and the
 * consumer of Wert has to replace those tokens before the text is valid T-SQL, because a colon
 * cannot appear in a T-SQL variable name. Rows keep insertion order, so a caller that iterates a
 * table sees the queries in the order they are added.
 */
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ZenraVo.DAL;

namespace NorveLix.Datasets
{
    /// <summary>
    /// Has no fields. Each method is independent and fills only the table it creates itself.
    /// </summary>
    public class Datasets
    {
        public static DataTable GetInventarData()
        {
            // NewRow takes its schema from the table, so all three columns must be added before
            // the row indexers use them. Writing row["Name"] on a table without that column throws
            // an ArgumentException.
            DataTable tbl = new DataTable();

            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("Beschreibung", typeof(string));
            tbl.Columns.Add("Wert", typeof(string));

            // The one variable is reused for every row. NewRow gives a fresh detached row each
            // time, and the row only joins the table at Rows.Add, so a row that is filled but
            // never added is lost.
            DataRow row;

            row = tbl.NewRow();
            row["Name"] = "InventarStammdaten";
            row["Beschreibung"] = "Stammdaten des Inventars";
            // Left outer joins keep the item when its department, cost center, goods group or unit
            // reference is null or points to no row. Those name columns then come back NULL and
            // the item is still returned.
            row["Wert"] = @"Select a.ID, a.Inventarnummer, a.Anlagennummer, a.Bezeichnung, b.Name as Abteilung, c.Name as Kostenstelle, d.Name as Warengruppe, e.Bezeichnung as Mengeneinheit
                            from tbl_Inventar a 
                            left outer join tbl_Abteilungen b on a.AbteilungsID = b.ID 
                            left outer join tbl_Kostenstellen c on a.KostenstellenID = c.ID 
                            left outer join tbl_Warengruppen d on a.WarengruppenID = d.ID
                            left outer join tbl_Inventar_Mengeneinheiten e on a.MengeneinheitID = e.ID
                            WHERE a.ID = @int:INVENTARID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "InventarDaten";
            row["Beschreibung"] = "Zusatzdaten des Inventars";
            // Inner joins mean an item without extra data returns zero rows, so an empty result
            // does not prove the item is missing. Each extra field arrives as its own row, a Name
            // and Wert pair, not as a column.
            row["Wert"] = @"select a.ID, a.Inventarnummer, c.Name, b.Wert 
                            from tbl_Inventar a 
                            inner join tbl_inventar_daten b on a.ID = b.InventarID
                            inner join tbl_felddefinitionen c on c.ID = b.felddefinitionenID
                            WHERE a.ID = @int:INVENTARID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "InventarPrüfungen";
            row["Beschreibung"] = "Prüfungen des Inventars";
            // The ID filter is applied to the function's complete result after the call. It
            // therefore relies on the function returning a column named ID for the item.
            row["Wert"] = @"select * from hudiv_fnGetInventarPruefungen()
                            WHERE ID = @int:INVENTARID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "InventarStandorte";
            row["Beschreibung"] = "Standorte des Inventars";
            // Combines two kinds of assignment with UNION ALL: item-to-location rows, where
            // Standort is a location name, and item-to-person rows, where Standort is the person's
            // name. UNION ALL matches columns by position, so both branches must keep the same
            // column order. The InventarID filter sits on the outer derived table so it applies to
            // both branches. A missing unit falls back to 'Stück' through ISNULL.
            row["Wert"] = @"SELECT * FROM (
                            select a.ID as InventarID, a.Inventarnummer,  b.Menge, ISNULL(e.Bezeichnung, 'Stück') as Mengeneinheit, dbo.fnGetStandortName('', c.ID) as Standort from tbl_inventar a
                            inner join TBL_INVENTAR_STANDORTE b on a.ID = b.InventarID
                            inner join TBL_STANDORTE c on c.ID = b.StandortID
                            left outer join tbl_Inventar_Mengeneinheiten e on a.MengeneinheitID = e.ID  
                            union all
                            select  a.ID as InventarID, a.Inventarnummer, b.Menge, ISNULL(e.Bezeichnung, 'Stück') as Mengeneinheit, dbo.fnGetPersonalName(c.ID) as Standort from tbl_inventar a
                            inner join TBL_INVENTAR_PERSONAL b on a.ID = b.InventarID
                            inner join TBL_PERSONAL c on c.ID = b.Personalid
                            left outer join tbl_Inventar_Mengeneinheiten e on a.MengeneinheitID = e.ID
                            ) as tmp 
                            WHERE InventarID = @int:INVENTARID;";
            tbl.Rows.Add(row);

            return tbl;
        }

        public static DataTable GetPersonalData()
        {
            DataTable tbl = new DataTable();

            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("Beschreibung", typeof(string));
            tbl.Columns.Add("Wert", typeof(string));

            DataRow row;

            row = tbl.NewRow();
            row["Name"] = "PersonalStammdaten";
            row["Beschreibung"] = "Stammdaten des Personals";
            // The left outer join keeps the person when the department reference is null or points
            // nowhere, and Abteilung then comes back NULL.
            row["Wert"] = @"select a.ID, a.Personalnummer, a.Anrede, a.Vorname, a.Nachname, a.Geburtsdatum, 
                            a.Geburtsort, a.Familienstand, a.Eintrittsdatum,a. Austrittsdatum, b.Name as Abteilung 
                            from tbl_personal a
                            left outer join tbl_Abteilungen b on a.AbteilungsID = b.ID
                            WHERE a.ID = @int:PERSONALID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "PersonalDaten";
            row["Beschreibung"] = "Zusatzdaten des Personals";
            // Uses the same one-row-per-field shape as the inventory extra data, but reads from
            // ptbl_personal_daten. A person with no stored fields yields no rows.
            row["Wert"] = @"select a.ID, a.Personalnummer, c.Name, b.Wert 
                            from tbl_personal a 
                            inner join ptbl_personal_daten b on a.ID = b.PersonalID
                            inner join tbl_felddefinitionen c on c.ID = b.felddefinitionenID
                            WHERE a.ID = @int:PERSONALID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "PersonalLehrgänge";
            row["Beschreibung"] = "Lehrgänge des Personals";
            // Schriftlich, Bezeichnung and the other grade columns are unqualified. SQL Server
            // resolves each one against the joined tables and rejects the query if a name exists
            // in more than one of them, so adding such a column to another joined table breaks
            // this query.
            row["Wert"] = @"select a.ID, a.Personalnummer, Schriftlich, Bezeichnung, Muendlich, Praktisch, Gesamt, Ergebnis
                            from tbl_personal a  
                            inner join pTBL_PERSONAL_LEHRGAENGE b on a.ID = b.PersonalID
                            inner join pTBL_LEHRGAENGE c on c.ID = b.LehrgangsID  
                            WHERE a.ID = @int:PERSONALID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "PersonalQualifikationen";
            row["Beschreibung"] = "Qualifikationen des Personals";
            row["Wert"] = @"select a.ID, a.Personalnummer, ErworbenAm, ErneuertAm, Bezeichnung
                            from tbl_personal a  
                            inner join pTBL_PERSONAL_QUALIFIKATIONEN b on a.ID = b.PersonalID
                            inner join pTBL_QUALIFIKATIONEN c on c.ID = b.QualifikationsID   
                            WHERE a.ID = @int:PERSONALID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "PersonalInventar";
            row["Beschreibung"] = "Inventar des Personals";
            // Has the same columns as the person branch of InventarStandorte, but filters on the
            // person (c.ID) rather than on the item. The token therefore selects every item
            // assigned to that person.
            row["Wert"] = @"select  a.ID as InventarID, a.Inventarnummer, b.Menge, ISNULL(e.Bezeichnung, 'Stück') as Mengeneinheit, dbo.fnGetPersonalName(c.ID) as Standort from tbl_inventar a
                            inner join TBL_INVENTAR_PERSONAL b on a.ID = b.InventarID
                            inner join TBL_PERSONAL c on c.ID = b.Personalid
                            left outer join tbl_Inventar_Mengeneinheiten e on a.MengeneinheitID = e.ID
                            WHERE c.ID = @int:PERSONALID;";
            tbl.Rows.Add(row);

            return tbl;
        }

        public static DataTable GetPruefungData()
        {
            DataTable tbl = new DataTable();

            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("Beschreibung", typeof(string));
            tbl.Columns.Add("Wert", typeof(string));

            DataRow row;

            row = tbl.NewRow();
            row["Name"] = "PrüfungStammdaten";
            row["Beschreibung"] = "Stammdaten der Prüfung";
            // Inner joins to item, definition and user mean an inspection that lacks any of them
            // returns no row at all. The scalar subquery for the stored date must find at most one
            // row per item and definition pair, or SQL Server raises an error; when it finds none
            // it passes NULL into the date functions. Under SQL Server's default null handling,
            // Pruefer becomes NULL when either the first or the last name is NULL.
            row["Wert"] = @"select b.Inventarnummer, b.Bezeichnung,
                            dbo.fnGetWarengruppenName('',b.WarengruppenID) as WarengruppenBezeichnung, 
                            dbo.fnGetAbteilungsName(b.AbteilungsID) as AbteilungsBezeichnung,
                            dbo.fnGetKostenstellenName(b.KostenstellenID) as KostenstellenBezeichnung,
                            c.Beschreibung as PruefDefinition,
                            a.Status as LastPruefErgebnis,
                            d.Vorname + ' ' + d.Nachname as Pruefer,
                            a.Datum as PruefDatum,
                            (SELECT dbo.fn_GetPruefterminSortable((SELECT dbo.fn_GetPrueftermin(b.ID, c.ID)),
	                            ((SELECT Datum
			                            FROM dbo.TBL_INVENTAR_PRUEFTERMIN
			                            WHERE (InventarID = b.ID) AND (PruefdefinitionID = c.ID)))
	                            )) as naechsterPruefTermin,
                            a.Bemerkung
                            from TBL_PRUEFUNGEN a
                            inner join TBL_INVENTAR b on a.InventarID = b.ID
                            inner join TBL_PRUEFDEFINITIONEN c on a.PruefdefinitionenID = c.ID
                            inner join TBL_BENUTZER d on a.BenutzerID = d.ID
                            where a.ID = @int:PRUEFUNGID;";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            // Pruefer here comes from the user on each measured value (a.BenutzerID). It can
            // therefore differ from row to row and from the inspector in PrüfungStammdaten.
            row["Name"] = "PrüfungWerte";
            row["Beschreibung"] = "Werte der Prüfung";
            // Steps are ordered by their position in the definition's step list; only the step
            // list of this inspection's own definition is joined.
            row["Wert"] = @"select 
                            e.Pruefverfahren,
                            c.Name as Pruefschritt,
                            c.Anweisung, 
                            c.MinWert,
                            c.MaxWert,
                            a.Wert,
                            d.Vorname + ' ' + d.Nachname as Pruefer
                            from tbl_Pruefwerte a
                            inner join tbl_Pruefungen b on a.pruefungsid = b.id
                            inner join tbl_pruefschritte c on a.SchrittID = c.ID
                            inner join TBL_BENUTZER d on a.BenutzerID = d.ID
                            inner join TBL_PRUEFDEFINITIONEN_SCHRITTE e on c.ID = e.SchrittID and e.PruefDefinitionenID = b.PruefdefinitionenID
                            Where b.ID = @int:PRUEFUNGID
                            order by e.Reihenfolge;";
            tbl.Rows.Add(row);

            return tbl;
        }

        public static DataTable GetBrandschauData()
        {
            DataTable tbl = new DataTable();

            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("Beschreibung", typeof(string));
            tbl.Columns.Add("Wert", typeof(string));

            DataRow row;

            row = tbl.NewRow();
            row["Name"] = "BrandschauStammdaten";
            row["Beschreibung"] = "Stammdaten der Brandschau";
            // The joins to TBL_OBJEKTE_DATEN and TBL_FELDDEFINITIONEN repeat the walkthrough once
            // per data field of the object, and TOP 1 collapses that back to one row. The outer
            // columns come only from the walkthrough, object and usage type, so every repeated row
            // carries the same values. Because of those inner joins, an object with no data fields
            // or no usage type yields no row. Each address column is a correlated subquery that
            // reads the Wert of one fixed field definition ID. It must return at most one row, and
            // it returns NULL when that field is absent.
            row["Wert"] = @"SELECT TOP 1 
	         MOD_VB_Begehungen.ID
	        ,MOD_VB_Begehungen.ObjektID
	        ,MOD_VB_Begehungen.Datum
	        ,MOD_VB_Begehungen.Erinnerung
	        ,MOD_VB_Begehungen.Ende
	        ,MOD_VB_Begehungen.Beginn
	        ,MOD_VB_Begehungen.Nummer
	        ,MOD_VB_Begehungen.NachschauNoetig
	        ,TBL_OBJEKTE.Bezeichnung
	        ,TBL_OBJEKTE.Objektnummer
            ,TBL_NUTZUNGSARTEN.Name AS Nutzungsart
	        ,(SELECT Wert From TBL_OBJEKTE_DATEN inner join MOD_VB_Begehungen on MOD_VB_Begehungen.ObjektID = TBL_OBJEKTE_DATEN.ObjektID where FeldDefinitionenID = 454 AND MOD_VB_Begehungen.ID = (@int:BegehungsID)) AS Strasse
	        ,(SELECT Wert From TBL_OBJEKTE_DATEN inner join MOD_VB_Begehungen on MOD_VB_Begehungen.ObjektID = TBL_OBJEKTE_DATEN.ObjektID where FeldDefinitionenID = 463 AND MOD_VB_Begehungen.ID = (@int:BegehungsID)) AS Hausnummer
	        ,(SELECT Wert From TBL_OBJEKTE_DATEN inner join MOD_VB_Begehungen on MOD_VB_Begehungen.ObjektID = TBL_OBJEKTE_DATEN.ObjektID where FeldDefinitionenID = 455 AND MOD_VB_Begehungen.ID = (@int:BegehungsID)) AS Postleitzahl
	        ,(SELECT Wert From TBL_OBJEKTE_DATEN inner join MOD_VB_Begehungen on MOD_VB_Begehungen.ObjektID = TBL_OBJEKTE_DATEN.ObjektID where FeldDefinitionenID = 456 AND MOD_VB_Begehungen.ID = (@int:BegehungsID)) AS Ort
	        ,(SELECT Wert From TBL_OBJEKTE_DATEN inner join MOD_VB_Begehungen on MOD_VB_Begehungen.ObjektID = TBL_OBJEKTE_DATEN.ObjektID where FeldDefinitionenID = 460 AND MOD_VB_Begehungen.ID = (@int:BegehungsID)) AS NBauO
	        ,(SELECT Wert From TBL_OBJEKTE_DATEN inner join MOD_VB_Begehungen on MOD_VB_Begehungen.ObjektID = TBL_OBJEKTE_DATEN.ObjektID where FeldDefinitionenID = 461 AND MOD_VB_Begehungen.ID = (@int:BegehungsID)) AS EinordnungZusatz
	        ,(SELECT Wert From TBL_OBJEKTE_DATEN inner join MOD_VB_Begehungen on MOD_VB_Begehungen.ObjektID = TBL_OBJEKTE_DATEN.ObjektID where FeldDefinitionenID = 462 AND MOD_VB_Begehungen.ID = (@int:BegehungsID)) AS BmaNr
            FROM MOD_VB_Begehungen
            inner join TBL_OBJEKTE on TBL_OBJEKTE.id = ObjektID
            inner join TBL_OBJEKTE_DATEN on TBL_OBJEKTE_DATEN.ObjektID = TBL_OBJEKTE.ID
            inner join TBL_FELDDEFINITIONEN on TBL_OBJEKTE_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID
            inner join TBL_NUTZUNGSARTEN on TBL_NUTZUNGSARTEN.ID = TBL_OBJEKTE.NutzungsartID
            where MOD_VB_Begehungen.id = (@int:BegehungsID);";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "Maengelliste";
            row["Beschreibung"] = "Werte der Mängel";
            // Inner joins to type, kind and status drop any defect whose lookup ID is null or
            // unmatched. Without ORDER BY, SQL Server returns the rows in no guaranteed order.
            row["Wert"] = @"SELECT 
                  [BegehungID]
                  ,[MangeltypID]
	              ,MOD_VB_Mangeltypen.Bezeichnung AS Mangeltyp
                  ,[MangelartID]
	              ,MOD_VB_Mangelarten.Bezeichnung AS Mangelart
                  ,[Mangeltext]
                  ,[Vorschlagtext]
                  ,[MangelstatusID]
	              ,MOD_VB_Mangelstatus.Bezeichnung AS Mangelstatus
                  ,[Ort]
                  ,[Fristende]
                  ,[Unverzueglich]
              FROM MOD_VB_BegehungenMaengel
              inner join MOD_VB_Mangeltypen on MOD_VB_Mangeltypen.ID = MOD_VB_BegehungenMaengel.MangeltypID
              inner join MOD_VB_Mangelarten on MOD_VB_Mangelarten.ID = MOD_VB_BegehungenMaengel.MangelartID
              inner join MOD_VB_Mangelstatus on MOD_VB_Mangelstatus.ID = MOD_VB_BegehungenMaengel.MangelstatusID
              WHERE BegehungID = (@int:BegehungsID);";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "Teilnehmerliste";
            row["Beschreibung"] = "Liste der Teilnehmer";
            // Merges manually entered participants with participants linked to contacts. UNION ALL
            // keeps duplicates, so a person recorded both ways appears twice. As in
            // InventarStandorte, the ID filter on the outer derived table covers both branches.
            row["Wert"] = @"SELECT Teilnehmer.Anrede, Teilnehmer.Vorname,Teilnehmer.Nachname,Teilnehmer.Firma
                        FROM ( SELECT Anrede, Vorname, Nachname, Firma, BegehungID FROM MOD_VB_BegehungenCustomTeilnehmer
                        UNION ALL
                        SELECT Anrede, Vorname, Nachname, Firma, BegehungID FROM MOD_VB_BegehungenTeilnehmer
			                inner join TBL_KONTAKTE on TeilnehmerID = TBL_KONTAKTE.ID
                        ) Teilnehmer
                        WHERE Teilnehmer.BegehungID = (@int:BegehungsID);";
            tbl.Rows.Add(row);

            return tbl;
        }

        public static DataTable GetLehrgangData()
        {
            DataTable tbl = new DataTable();

            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("Beschreibung", typeof(string));
            tbl.Columns.Add("Wert", typeof(string));

            DataRow row;

            row = tbl.NewRow();
            row["Name"] = "Lehrgangstammdaten";
            row["Beschreibung"] = "Stammdaten des Lehrgangs";
            // Inner joins to course type and course leader mean a course missing either one
            // returns no row.
            row["Wert"] = @"select a.ID AS Lehrgangsnummer, b.Bezeichnung as Lehrgangstyp, c.Vorname + ' ' + c.Nachname as Lehrgangsleiter, a.Start, a.Ende, a.MinTeilnehmer, a.MaxTeilnehmer, a.Abgeschlossen, a.AbgeschlossenAm, a.Status
                            from MOD_LV_Lehrgaenge a
                            inner join pTBL_LEHRGAENGE b on a.LehrgangstypID = b.ID 
                            inner join TBL_PERSONAL c on a.LehrgangsleiterID = c.ID
                            WHERE a.ID = @int:LEHRGANGID";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "LehrgangTeilnehmer";
            row["Beschreibung"] = "Teilnehmer des Lehrgangs";
            // PERSONALID is optional. When it is NULL, the CASE yields a.PersonalID and the
            // condition compares the column with itself, so every participant of the course is
            // returned. When it is, for example, 17, only participant 17 is returned. Each address
            // and phone subquery selects one field by CodeFlag and must return at most one row.
            // Dienstgrad takes the latest assignment by ZugewiesenVon that either has no end or
            // whose span contains the current time. DATEADD adds one day to the end so the whole
            // end day counts, given that getdate includes the time of day. The title is the
            // feminine form when Geschlecht is 'weiblich'. Any other value, including NULL, falls
            // to ELSE and gives the masculine form.
            row["Wert"] = @"select a.PersonalID, b.Personalnummer, b.Anrede, b.Vorname, b.Nachname, 
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_STRASSE' AND personalid = a.PersonalID ) AS Strasse, 
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_Hausnummer' AND personalid = a.PersonalID ) AS Hausnummer,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_PLZ' AND personalid = a.PersonalID ) AS PLZ,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_WOHNORT2' AND personalid = a.PersonalID ) AS Wohnort,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_ORTSTEIL' AND personalid = a.PersonalID ) AS Ortsfeuerwehr,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_FestnetzDienst' AND personalid = a.PersonalID ) AS Telefon,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_MobilDienst' AND personalid = a.PersonalID ) AS Mobil,
                            b.Geburtsdatum, b.Geburtsort, b.Geschlecht, c.Name As Abteilung, 
	                            (
	                            select TOP 1 CASE WHEN (b.Geschlecht = 'weiblich') THEN Bezeichnung_F ELSE Bezeichnung_M END from pTBL_PERSONAL_DIENSTGRADE PD inner join pTBL_DIENSTGRADE DG on DG.ID = PD.DienstgradID 
	                            where PD.personalid = a.PersonalID and (PD.Zugewiesenbis is null or getdate() between PD.ZugewiesenVon and (DATEADD(DAY, 1, PD.ZugewiesenBis)))
	                            order by PD.ZugewiesenVon desc
	                            ) AS Dienstgrad,
                            a.NotePraxis, a.NoteTheorie, a.NoteGesamt, a.TeilnahmeErfolgreich
                            from MOD_LV_Teilnehmer a
                            inner join TBL_PERSONAL b on a.PersonalID = b.ID
                            inner join TBL_ABTEILUNGEN c on c.ID = b.AbteilungsID
                            WHERE a.LehrgangID = @int:LEHRGANGID  AND a.PersonalID = CASE WHEN @int:PERSONALID IS NOT NULL THEN @int:PERSONALID ELSE a.PersonalID END";
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row["Name"] = "LehrgangAusbilder";
            row["Beschreibung"] = "Ausbilder des Lehrgangs";
            // Uses the same personal, address and rank columns as LehrgangTeilnehmer but reads
            // trainers from MOD_LV_Ausbilder. It has no grade columns and no PERSONALID filter, so
            // it always lists all trainers of the course.
            row["Wert"] = @"select a.PersonalID, b.Personalnummer, b.Anrede, b.Vorname, b.Nachname, 
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_STRASSE' AND personalid = a.PersonalID ) AS Strasse, 
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_Hausnummer' AND personalid = a.PersonalID ) AS Hausnummer,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_PLZ' AND personalid = a.PersonalID ) AS PLZ,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_WOHNORT2' AND personalid = a.PersonalID ) AS Wohnort,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_ORTSTEIL' AND personalid = a.PersonalID ) AS Ortsfeuerwehr,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_FestnetzDienst' AND personalid = a.PersonalID ) AS Telefon,
                            (SELECT WERT FROM pTBL_PERSONAL_DATEN AS X inner join TBL_FELDDEFINITIONEN AS Y ON Y.ID = X.FeldDefinitionenID WHERE CodeFlag = 'P_MobilDienst' AND personalid = a.PersonalID ) AS Mobil,
                            b.Geburtsdatum, b.Geburtsort, b.Geschlecht, c.Name As Abteilung, 
	                            (
	                            select TOP 1 CASE WHEN (b.Geschlecht = 'weiblich') THEN Bezeichnung_F ELSE Bezeichnung_M END from pTBL_PERSONAL_DIENSTGRADE PD inner join pTBL_DIENSTGRADE DG on DG.ID = PD.DienstgradID 
	                            where PD.personalid = a.PersonalID and (PD.Zugewiesenbis is null or getdate() between PD.ZugewiesenVon and (DATEADD(DAY, 1, PD.ZugewiesenBis)))
	                            order by PD.ZugewiesenVon desc
	                            ) AS Dienstgrad 
                            from MOD_LV_Ausbilder a
                            inner join TBL_PERSONAL b on a.PersonalID = b.ID
                            inner join TBL_ABTEILUNGEN c on c.ID = b.AbteilungsID
                            WHERE a.LehrgangID = @int:LEHRGANGID";
            tbl.Rows.Add(row);

            return tbl;
        }
    }
}
