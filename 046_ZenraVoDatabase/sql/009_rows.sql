-- ZenraVo rows the program needs to start
set search_path = dbo, public;
insert into TBL_SPRACHEN (ID, Name) overriding system value values (1, 'Deutsch');
do $$ begin perform setval(pg_get_serial_sequence('dbo.tbl_sprachen', 'id'), 1); end $$;
-- right types and right keys that the code asks for (Rights.hasObjectRight reports an unknown key as an error)
insert into TBL_RECHTE (Name, CodeKey) values ('open', 'open'), ('read', 'read'), ('write', 'write');
insert into TBL_RECHTETYPEN (Name, CodeKey) values ('Function', 'Function'), ('Feld', 'Feld'), ('Plugin', 'Plugin'),
  ('Report', 'Report'), ('Dokumentgruppe', 'Dokumentgruppe'), ('Pruefdefinitionen', 'Pruefdefinitionen'),
  ('Berichte', 'NorveLix'), ('ZenraVo.BLL.Standort', 'ZenraVo.BLL.Standort'), ('ZenraVo.BLL.Abteilung', 'ZenraVo.BLL.Abteilung'),
  ('ZenraVo.BLL.Warengruppe', 'ZenraVo.BLL.Warengruppe'), ('ZenraVo.BLL.Kostenstelle', 'ZenraVo.BLL.Kostenstelle'),
  ('ZenraVo.BLL.Nutzungsart', 'ZenraVo.BLL.Nutzungsart'), ('ZenraVo.BLL.Adressentyp', 'ZenraVo.BLL.Adressentyp');
-- item statuses by the code flags the code asks for (a new item is EINSATZBEREIT, a failed inspection sets NICHTEINSATZBEREIT,
-- GELOESCHT is left out of number checks and bookings; the inventory overview lists items of the active ones)
insert into TBL_STATUS (Status, CodeFlag, Aktiv) values ('EINSATZBEREIT', 'EINSATZBEREIT', true), ('NICHTEINSATZBEREIT', 'NICHTEINSATZBEREIT', true),
  ('GELOESCHT', 'GELOESCHT', false);
-- the general product groups of App-Warengruppen (AppWarengruppen reads the row, its save keeps it)
insert into TBL_ANWENDUNG (Schluessel, Wert) values ('APP_WGIDS', '');
-- the group the admin window grants each new plugin area to (Verwaltung.SavePluginControlAsFunctionRight)
insert into TBL_GRUPPEN (Name) values ('Administratoren');
