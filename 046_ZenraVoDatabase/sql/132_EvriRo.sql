-- 032/033 EvriRo (personnel plugin, positions module): what its SQL needs beyond 001_tables.sql.
set search_path = dbo, public;

-- Planstellen are cached by timestamp like the other personnel master data (GetPlanstellenTimeStamp).
alter table pTBL_PLANSTELLEN add column if not exists LastChanged bytea default int8send(nextval('rowversion'));
create or replace trigger ptbl_planstellen_lastchanged before update on pTBL_PLANSTELLEN for each row execute function set_lastchanged();

-- The personnel history shows a remark per entry (PersonalHistorie, column Bemerkung).
alter table pTBL_HISTORIE_PERSONAL add column if not exists Bemerkung citext;
