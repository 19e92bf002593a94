-- ZenraVo scalar and table-valued functions (T-SQL names, lower case in PostgreSQL)
set search_path = dbo, public;
create function fnGetStandortName(pName text, pID int) returns citext stable language sql as $$
with recursive p as (select ID, ParentID, coalesce(nullif($1, ''), Name::text) as n, 0 as d from TBL_STANDORTE where ID = $2
  union all select s.ID, s.ParentID, s.Name::text, p.d + 1 from TBL_STANDORTE s join p on s.ID = p.ParentID where p.d < 100)
select string_agg(n, ' / ' order by d desc)::citext from p $$;
create function fnGetWarengruppenName(pName text, pID int) returns citext stable language sql as $$
with recursive p as (select ID, ParentID, coalesce(nullif($1, ''), Name::text) as n, 0 as d from TBL_WARENGRUPPEN where ID = $2
  union all select w.ID, w.ParentID, w.Name::text, p.d + 1 from TBL_WARENGRUPPEN w join p on w.ID = p.ParentID where p.d < 100)
select string_agg(n, ' / ' order by d desc)::citext from p $$;
create function fnGetAbteilungsName(pID int) returns citext stable language sql as $$
with recursive p as (select ID, ParentID, Name::text as n, 0 as d from TBL_ABTEILUNGEN where ID = $1
  union all select a.ID, a.ParentID, a.Name::text, p.d + 1 from TBL_ABTEILUNGEN a join p on a.ID = p.ParentID where p.d < 100)
select string_agg(n, ' / ' order by d desc)::citext from p $$;
create function fnGetKostenstellenName(pID int) returns citext stable language sql as $$ select Name from TBL_KOSTENSTELLEN where ID = $1 $$;
create function fnGetNutzungsartName(pID int) returns citext stable language sql as $$ select Name from TBL_NUTZUNGSARTEN where ID = $1 $$;
create function fnGetNutzungsartIntervall(pID int) returns int stable language sql as $$ select Intervall from TBL_NUTZUNGSARTEN where ID = $1 $$;
create function fnGetStatusName(pID int) returns citext stable language sql as $$ select Status from TBL_STATUS where ID = $1 $$;
create function fnGetPersonalName(pID int) returns citext stable language sql as $$ select (coalesce(Vorname, '') || ' ' || coalesce(Nachname, ''))::citext from TBL_PERSONAL where ID = $1 $$;
create function fnGetBenutzerName(pID int) returns citext stable language sql as $$ select (coalesce(Vorname, '') || ' ' || coalesce(Nachname, ''))::citext from TBL_BENUTZER where ID = $1 $$;
create function fnIsContainer(pInventarID int) returns boolean stable language sql as $$ select exists (select 1 from TBL_CONTAINER where InventarID = $1) $$;
create function fnIsStandortContainer(pStandortID int) returns boolean stable language sql as $$ select exists (select 1 from TBL_CONTAINER where StandortID = $1) $$;
create function fnIsObjekt(pStandortID int) returns boolean stable language sql as $$ select exists (select 1 from TBL_OBJEKTE where StandortID = $1) $$;
create function fnGetSOParent(pStandortID int) returns int stable language sql as $$ select ParentID from TBL_STANDORTE where ID = $1 $$;
create function fn_addMinutesBasis30(pMinuten int, pStart timestamp) returns timestamp immutable language sql as $$
select $2 + make_interval(years => $1 / 518400, months => $1 % 518400 / 43200, days => $1 % 43200 / 1440, mins => $1 % 1440) $$;
create function fn_GetNaechsterGeburtstag(pGeburtsdatum timestamp) returns timestamp stable language sql as $$
select case when g >= current_date then g else g + interval '1 year' end
from (select $1::date + make_interval(years => (extract(year from current_date) - extract(year from $1))::int) as g) x where $1 is not null $$;
create function fn_getInventarMenge(pInventarID int) returns numeric(18,2) stable language sql as $$ select sum(Menge)::numeric(18,2) from v_inventar where ID = $1 $$;
create function fn_getInventarStandortID(pInventarID int) returns int stable language sql as $$ select min(StandortID) from v_inventar where ID = $1 having count(*) = 1 $$;
create function fn_getInventarStandortTyp(pInventarID int) returns citext stable language sql as $$ select min(StandortTyp) from v_inventar where ID = $1 having count(*) = 1 $$;

create function hudiv_fnGetObjektIDs(pBenutzerID int, pRechtCode text, pTypCode text) returns table (ID int) stable language sql as $$
select distinct b.ObjektID::int from TBL_BERECHTIGUNGEN b
join TBL_RECHTETYPEN t on t.ID = b.RechteTypID and t.CodeKey = $3
join TBL_RECHTE r on r.ID = b.RechteID and r.CodeKey = $2
join TBL_GRUPPEN_BERECHTIGUNGEN gb on gb.BerechtigungsID = b.ID
join TBL_GRUPPEN g on g.ID = gb.GruppenID and g.Aktiv
join TBL_BENUTZER_GRUPPEN bg on bg.GruppenID = g.ID and bg.BenutzerID = $1
where b.ObjektID ~ '^\s*-?\d+\s*$' $$;
create function hudiv_fnGetWarengruppen(pBenutzerID int, pRechtCode text) returns table (ID int) stable language sql as $$ select * from hudiv_fnGetObjektIDs($1, $2, 'ZenraVo.BLL.Warengruppe') $$;
create function lorlalin_fnGetWarengruppen(pBenutzerID int, pRechtCode text) returns table (ID int) stable language sql as $$ select * from hudiv_fnGetWarengruppen($1, $2) $$;
create function lorlalin_fnGetStandorte(pBenutzerID int, pRechtCode text) returns table (ID int) stable language sql as $$ select * from hudiv_fnGetObjektIDs($1, $2, 'ZenraVo.BLL.Standort') $$;
create function hudiv_fnGetStandorte(pBenutzerID int, pRechtCode text) returns table (ID int) stable language sql as $$ select * from lorlalin_fnGetStandorte($1, $2) $$;
create function hudiv_fnGetAllUnterstandorte(pParentSoId int) returns table (ID int, ParentID int, Name citext, Code citext, TypID int, FeldID int, Aktiv boolean) stable language sql as $$
with recursive u as (select s.ID, s.ParentID, s.Name, s.Code, s.TypID, s.FeldID, s.Aktiv, 1 as d from TBL_STANDORTE s where s.ParentID = $1
  union all select s.ID, s.ParentID, s.Name, s.Code, s.TypID, s.FeldID, s.Aktiv, u.d + 1 from TBL_STANDORTE s join u on s.ParentID = u.ID where u.d < 100)
select ID, ParentID, Name, Code, TypID, FeldID, Aktiv from u $$;
-- 014's standard table "InventarPrüfungen" (filtered by the item's ID): each item's inspections.
create function hudiv_fnGetInventarPruefungen() returns table (ID int, Inventarnummer citext, Bezeichnung citext, PruefungID int, PruefDefinition citext,
  PruefDatum timestamp, PruefErgebnis int, Pruefer citext, naechsterPrueftermin timestamp) stable language sql as $$
select i.ID, i.Inventarnummer, i.Bezeichnung, p.ID, d.Beschreibung, p.Datum, p.Status, fnGetBenutzerName(p.BenutzerID), p.naechsterPrueftermin
from TBL_INVENTAR i join TBL_PRUEFUNGEN p on p.InventarID = i.ID left join TBL_PRUEFDEFINITIONEN d on d.ID = p.PruefdefinitionenID $$;
-- 014's data set "Prüfungsdetails": the next due date of an item's inspection definition (the one its latest inspection
-- set), and the date to sort by: a date set for the item (TBL_INVENTAR_PRUEFTERMIN) before that one, as 035 takes it.
create function fn_GetPrueftermin(pInventarID int, pPruefdefinitionID int) returns timestamp stable language sql as $$
select naechsterPrueftermin from TBL_PRUEFUNGEN where InventarID = $1 and PruefdefinitionenID = $2 order by Datum desc, ID desc limit 1 $$;
create function fn_GetPruefterminSortable(pPrueftermin timestamp, pGesetzt timestamp) returns timestamp immutable language sql as $$ select coalesce($2, $1) $$;
