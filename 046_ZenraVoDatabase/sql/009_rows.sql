-- ZenraVo rows the program needs to start
set search_path = dbo, public;
insert into TBL_SPRACHEN (ID, Name) overriding system value values (1, 'Deutsch');
do $$ begin perform setval(pg_get_serial_sequence('dbo.tbl_sprachen', 'id'), 1); end $$;
-- right types and right keys that the code asks for (Rights.hasObjectRight reports an unknown key as an error). Name is the
-- page of 053's rights control (it picks the page kind by it; 001 BerechtigungenVerwaltung compares it), Reihenfolge the
-- page order, SQL2Display the objects of the type with the ID that their rights hold in ObjektID (for Felder the query
-- that the control extends with the chosen mask's WHERE; for Plugins the plugins' code keys, of which the control shows
-- the licensed ones).
insert into TBL_RECHTE (Name, CodeKey) values ('open', 'open'), ('read', 'read'), ('write', 'write');
insert into TBL_RECHTETYPEN (Name, CodeKey, Reihenfolge, SQL2Display) values
  ('Funktionalitäten', 'Function', 1, 'SELECT CodeKey AS ID, Name, Beschreibung FROM TBL_FUNKTIONALITAETEN ORDER BY Name'),
  ('Plugins', 'Plugin', 2, 'SELECT Name AS ID, Name FROM (VALUES (''HuDIvInventar''), (''HuDIvObjekte''), (''ElnoNoIvObjekte''), (''ElnoNoIvApp''), (''ElnoNoIvBrandschau''),
    (''DalveDor''), (''DrareVo''), (''ElvaRia''), (''GalviZo''), (''HuDIvCTREinsatz''), (''LanmeDex''), (''LanvaFen''), (''LanvaFenIMPORT''), (''LorvaRio''),
    (''MivaLia''), (''NordeTro''), (''NorveLix''), (''QualeVik''), (''QuaviFen''), (''RaldaTor''), (''RalnoNix''), (''TalviTec''), (''TelleNo''), (''TorvaTra''),
    (''VellaRenen''), (''WelreTo''), (''WelroDex''), (''WelsaLia''), (''WeltaZo''), (''ZenleLix''), (''ZenraZo'')) AS Plugins (Name) ORDER BY Name'),
  ('Felder', 'Feld', 3, 'SELECT TBL_MASKEN_FELDER.ID, TBL_FELDDEFINITIONEN.Name AS Feldname FROM TBL_MASKEN INNER JOIN TBL_MASKEN_FELDER ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID INNER JOIN TBL_FELDDEFINITIONEN ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID'),
  ('Warengruppen', 'ZenraVo.BLL.Warengruppe', 4, 'SELECT ID, Name FROM TBL_WARENGRUPPEN'),
  ('Standorte', 'ZenraVo.BLL.Standort', 5, 'SELECT ID, Name FROM TBL_STANDORTE'),
  ('Abteilungen', 'ZenraVo.BLL.Abteilung', 6, 'SELECT ID, Name FROM TBL_ABTEILUNGEN'),
  ('Kostenstellen', 'ZenraVo.BLL.Kostenstelle', 7, 'SELECT ID, Name FROM TBL_KOSTENSTELLEN'),
  ('Nutzungsarten', 'ZenraVo.BLL.Nutzungsart', 8, 'SELECT ID, Name FROM TBL_NUTZUNGSARTEN'),
  ('Dokumentgruppe', 'Dokumentgruppe', 9, 'SELECT ID, Dokumentgruppe FROM pTBL_DOKUMENTGRUPPEN ORDER BY Dokumentgruppe'),
  ('Personalgruppen', 'ZenraVo.BLL.Personalgruppe', 10, 'SELECT ID, Bezeichnung FROM pTBL_PERSONALGRUPPEN ORDER BY Bezeichnung'),
  ('Adressentypen', 'ZenraVo.BLL.Adressentyp', 11, 'SELECT ID, Bezeichnung FROM aTBL_ADRESSENTYP ORDER BY Bezeichnung'),
  ('Pruefdefinitionen', 'Pruefdefinitionen', 12, 'SELECT ID, Beschreibung, Norm FROM TBL_PRUEFDEFINITIONEN ORDER BY Beschreibung'),
  ('Reports', 'Report', 13, 'SELECT Name AS ID, Name FROM TBL_BERICHTE ORDER BY Name'),
  ('Berichte', 'NorveLix', 14, 'SELECT ID, Schluessel, Beschreibung FROM MOD_BERICHTE_STATEMENTS ORDER BY Schluessel');
-- the rights each type is asked for: Feld read and write, Report open and read, every other type open
insert into TBL_RECHTETYPEN_RECHTE (RechteTypID, RechteID) select t.ID, r.ID from TBL_RECHTETYPEN t join TBL_RECHTE r on case t.CodeKey
  when 'Feld' then r.CodeKey in ('read', 'write') when 'Report' then r.CodeKey in ('open', 'read') else r.CodeKey = 'open' end;
-- the function keys that the code asks for (the admin window adds those of the plugins' admin areas itself)
insert into TBL_FUNKTIONALITAETEN (CodeKey, Name, Beschreibung) values
  ('showAdministration', 'Allgemein - Verwaltung anzeigen', 'Mitglieder der Gruppe dürfen die Verwaltung öffnen.'),
  ('showPersonal', 'Allgemein - Personal anzeigen', 'Mitglieder der Gruppe sehen das Personal in den Übersichten.'),
  ('AddInventar', 'Inventar - Gegenstand anlegen', 'Mitglieder der Gruppe dürfen Inventargegenstände anlegen und kopieren.'),
  ('DeleteInventar', 'Inventar - Gegenstand löschen', 'Mitglieder der Gruppe dürfen Inventargegenstände löschen.'),
  ('AddContainer', 'Inventar - Container anlegen', 'Mitglieder der Gruppe dürfen Container anlegen.'),
  ('WarengruppenDokumente', 'Inventar - Dokumente der Warengruppe', 'Mitglieder der Gruppe dürfen Dokumente der Warengruppe bearbeiten.'),
  ('VerwaltungAbteilungenImposeRights', 'Verwaltung - Abteilungen nach Rechten', 'Die Verwaltung zeigt den Mitgliedern der Gruppe nur die Abteilungen, auf die sie Rechte haben.'),
  ('VerwaltungStandorteImposeRights', 'Verwaltung - Standorte nach Rechten', 'Die Verwaltung zeigt den Mitgliedern der Gruppe nur die Standorte, auf die sie Rechte haben.'),
  ('VerwaltungWarengruppenImposeRights', 'Verwaltung - Warengruppen nach Rechten', 'Die Verwaltung zeigt den Mitgliedern der Gruppe nur die Warengruppen, auf die sie Rechte haben.'),
  ('EditDynamischeListe', 'Dynamische Listen - Einträge bearbeiten', 'Mitglieder der Gruppe dürfen Einträge dynamischer Listen bearbeiten.'),
  ('CreateDLExcelReport', 'Dynamische Listen - Excel-Export', 'Mitglieder der Gruppe dürfen dynamische Listen nach Excel exportieren.'),
  ('AddArbeitsbericht', 'Arbeitsberichte - anlegen', 'Mitglieder der Gruppe dürfen Arbeitsberichte anlegen.'),
  ('CloseArbeitsbericht', 'Arbeitsberichte - abschließen', 'Mitglieder der Gruppe dürfen Arbeitsberichte abschließen.'),
  ('DeleteArbeitsbericht', 'Arbeitsberichte - löschen', 'Mitglieder der Gruppe dürfen Arbeitsberichte löschen.'),
  ('KostenpflichtBestaetigen', 'Arbeitsberichte - Kostenpflicht bestätigen', 'Mitglieder der Gruppe dürfen die Kostenpflicht bestätigen oder ablehnen.'),
  ('showABNotizen', 'Arbeitsberichte - Notizen anzeigen', 'Mitglieder der Gruppe sehen die Notizen der Arbeitsberichte.'),
  ('AlterPrueftermine', 'Prüfungen - Prüftermine ändern', 'Mitglieder der Gruppe dürfen Prüftermine ändern.'),
  ('CreateDienstbuch', 'Dienstbuch - Eintrag anlegen', 'Mitglieder der Gruppe dürfen Dienstbucheinträge anlegen.'),
  ('EditDienstbuch', 'Dienstbuch - Eintrag bearbeiten', 'Mitglieder der Gruppe dürfen Dienstbucheinträge bearbeiten.'),
  ('CloseDienstbuch', 'Dienstbuch - Eintrag abschließen', 'Mitglieder der Gruppe dürfen Dienstbucheinträge abschließen.'),
  ('DeleteDienstbuch', 'Dienstbuch - Eintrag löschen', 'Mitglieder der Gruppe dürfen Dienstbucheinträge löschen.'),
  ('DienstbuchDokumente', 'Dienstbuch - Dokumente', 'Mitglieder der Gruppe dürfen Dokumente der Dienstbucheinträge bearbeiten.'),
  ('CreateLehrgang', 'Lehrgänge - anlegen', 'Mitglieder der Gruppe dürfen Lehrgänge anlegen.'),
  ('EditLehrgang', 'Lehrgänge - bearbeiten', 'Mitglieder der Gruppe dürfen Lehrgänge bearbeiten.'),
  ('EditLehrgangMasterMode', 'Lehrgänge - abgeschlossene bearbeiten', 'Mitglieder der Gruppe dürfen auch abgeschlossene Lehrgänge bearbeiten.'),
  ('CloseLehrgang', 'Lehrgänge - abschließen', 'Mitglieder der Gruppe dürfen Lehrgänge abschließen.'),
  ('DeleteLehrgang', 'Lehrgänge - löschen', 'Mitglieder der Gruppe dürfen Lehrgänge löschen.'),
  ('LehrgangTeilnehmerZuweisen', 'Lehrgänge - Teilnehmer zuweisen', 'Mitglieder der Gruppe dürfen Lehrgängen Teilnehmer zuweisen.'),
  ('LehrgangDokumente', 'Lehrgänge - Dokumente', 'Mitglieder der Gruppe dürfen Dokumente der Lehrgänge bearbeiten.'),
  ('EditPersonalStatus', 'Personal - Status bearbeiten', 'Mitglieder der Gruppe dürfen Personalstatus bearbeiten.'),
  ('DeletePersonalStatus', 'Personal - Status löschen', 'Mitglieder der Gruppe dürfen Personalstatus löschen.'),
  ('UnterstandorteUmbuchen', 'Barcode-Client - Unterstandorte umbuchen', 'Mitglieder der Gruppe dürfen Unterstandorte umbuchen.'),
  ('AutoLogoutUmbuchen', 'Barcode-Client - nach dem Umbuchen abmelden', 'Mitglieder der Gruppe werden nach dem Umbuchen abgemeldet.'),
  ('ME_OpenInInventar', 'Aktionen - im Inventar öffnen', 'Mitglieder der Gruppe dürfen die Aktion ausführen.'),
  ('ME_OpenInPersonal', 'Aktionen - im Personal öffnen', 'Mitglieder der Gruppe dürfen die Aktion ausführen.'),
  ('ME_OpenInObjekte', 'Aktionen - in den Objekten öffnen', 'Mitglieder der Gruppe dürfen die Aktion ausführen.'),
  ('DienstausweisErstellen', 'Aktionen - Dienstausweis erstellen', 'Mitglieder der Gruppe dürfen die Aktion ausführen.'),
  ('MitgliedsausweisErstellen', 'Aktionen - Mitgliedsausweis erstellen', 'Mitglieder der Gruppe dürfen die Aktion ausführen.'),
  ('PassbilderErstellen', 'Aktionen - Passbilder erstellen', 'Mitglieder der Gruppe dürfen die Aktion ausführen.'),
  ('AusgabebarcodeDrucken', 'Aktionen - Ausgabebarcode drucken', 'Mitglieder der Gruppe dürfen die Aktion ausführen.');
-- item statuses by the code flags the code asks for (a new item is EINSATZBEREIT, a failed inspection sets NICHTEINSATZBEREIT,
-- GELOESCHT is left out of number checks and bookings; the inventory overview lists items of the active ones)
insert into TBL_STATUS (Status, CodeFlag, Aktiv) values ('EINSATZBEREIT', 'EINSATZBEREIT', true), ('NICHTEINSATZBEREIT', 'NICHTEINSATZBEREIT', true),
  ('GELOESCHT', 'GELOESCHT', false);
-- the general product groups of App-Warengruppen (AppWarengruppen reads the row, its save keeps it)
insert into TBL_ANWENDUNG (Schluessel, Wert) values ('APP_WGIDS', '');
-- the group the admin window grants each new plugin area to (Verwaltung.SavePluginControlAsFunctionRight)
insert into TBL_GRUPPEN (Name) values ('Administratoren');
-- its right to open the Verwaltung (Main shows the menu with it), where the admin window grants it the plugins' areas
insert into TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) select t.ID, r.ID, 'showAdministration' from TBL_RECHTETYPEN t, TBL_RECHTE r
  where t.CodeKey = 'Function' and r.CodeKey = 'open';
insert into TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) select g.ID, b.ID from TBL_GRUPPEN g, TBL_BERECHTIGUNGEN b
  where g.Name = 'Administratoren' and b.ObjektID = 'showAdministration';
