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
