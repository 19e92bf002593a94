-- ZenraVo stored procedures as functions (hudiv_x/lorlalin_x: one body, the other name calls it)
set search_path = dbo, public;
create function hudiv_addHistorie(pTabelle text, pPK int, pAktion text, pSpalte text, pAlterWert text, pNeuerWert text, pBenutzerID int, pBemerkung text default null) returns void language sql as $$
insert into TBL_HISTORIE (Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung) values ($1, $2, $3, $4, $5, $6, localtimestamp, fnGetBenutzerName($7), $8) $$;
create function hudiv_fnOrt(pTyp text, pID int, pMenge numeric default null) returns text stable language sql as $$
select $2 || ';' || coalesce(case when $1 = 'P' then fnGetPersonalName($2) else fnGetStandortName('', $2) end, '') || ';'
  || coalesce($3::text, case when $1 = 'P' then '' else (select Name from TBL_STANDORTE where ID = $2) end, '') $$;
create function hudiv_fnBestand(pTyp text, pInventarID int, pOrtID int) returns numeric stable language sql as $$
select case when $1 = 'P' then (select Menge from TBL_INVENTAR_PERSONAL where InventarID = $2 and PersonalID = $3)
  else (select Menge from TBL_INVENTAR_STANDORTE where InventarID = $2 and StandortID = $3) end $$;
create function hudiv_setBestand(pTyp text, pInventarID int, pOrtID int, pMenge numeric, pBenutzerID int, pBemerkung text default null, pAktion text default null) returns numeric language plpgsql as $$
declare t text := case when $1 = 'P' then 'tbl_inventar_personal' else 'tbl_inventar_standorte' end; c text := case when $1 = 'P' then 'personalid' else 'standortid' end;
  v_alt numeric := hudiv_fnBestand($1, $2, $3); n int;
begin
  if $4 is null then execute format('delete from %I where inventarid = $1 and %I = $2', t, c) using $2, $3;
  else execute format('update %I set menge = $3 where inventarid = $1 and %I = $2', t, c) using $2, $3, $4;
    get diagnostics n = row_count;
    if n = 0 then execute format('insert into %I (inventarid, %I, menge) values ($1, $2, $3)', t, c) using $2, $3, $4; end if;
  end if;
  if $7 = '-' then null;
  elsif $7 is not null then perform hudiv_addHistorie(upper(t), $2, $7, $3::text, v_alt::text, $4::text, $5, $6);
  elsif v_alt is null and $4 is not null then perform hudiv_addHistorie(upper(t), $2, 'I', null, $3::text, $4::text, $5, $6);
  elsif $4 is null and v_alt is not null then perform hudiv_addHistorie(upper(t), $2, 'D', $3::text, v_alt::text, null, $5, $6);
  elsif $4 is distinct from v_alt then perform hudiv_addHistorie(upper(t), $2, 'U', $3::text, v_alt::text, $4::text, $5, $6); end if;
  return v_alt;
end $$;
create function hudiv_setInventarFeld(pInventarID int, pSpalte text, pWert text, pBenutzerID int, pBemerkung text default null) returns void language plpgsql as $$
declare v_alt text;
begin
  execute format('select %I::text from tbl_inventar where id = $1', lower($2)) into v_alt using $1;
  execute format('update tbl_inventar set %I = %L where id = $1', lower($2), $3) using $1;
  if v_alt is distinct from $3 then perform hudiv_addHistorie('TBL_INVENTAR', $1, 'U', $2, v_alt, $3, $4, $5); end if;
end $$;
create function hudiv_setDaten(pTabelle text, pID int, pFeldID int, pWert text, pBenutzerID int, pLoeschen boolean default false) returns void language plpgsql as $$
declare t text := lower($1); c text := case when lower($1) = 'tbl_objekte_daten' then 'objektid' else 'inventarid' end; v_alt text; v_da boolean; n text;
begin
  execute format('select wert::text, true from %I where %I = $1 and felddefinitionenid = $2', t, c) into v_alt, v_da using $2, $3;
  select Name into n from TBL_FELDDEFINITIONEN where ID = $3;
  if $6 then
    execute format('delete from %I where %I = $1 and felddefinitionenid = $2', t, c) using $2, $3;
    if v_da then perform hudiv_addHistorie($1, $2, 'D', n, v_alt, null, $5); end if;
  elsif v_da then
    execute format('update %I set wert = $3 where %I = $1 and felddefinitionenid = $2', t, c) using $2, $3, $4;
    if v_alt is distinct from $4 then perform hudiv_addHistorie($1, $2, 'U', n, v_alt, $4, $5); end if;
  else
    execute format('insert into %I (%I, felddefinitionenid, wert) values ($1, $2, $3)', t, c) using $2, $3, $4;
    perform hudiv_addHistorie($1, $2, 'I', n, null, $4, $5);
  end if;
end $$;

create function hudiv_addInventar(Inventarnummer text default null, ParentID int default null, Bezeichnung text default null, WarengruppenID int default null, AbteilungsID int default null, KostenstellenID int default null, STATUSID int default null, MengeneinheitID int default null, Anlagennummer text default null, BenutzerID int default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_INVENTAR (Inventarnummer, ParentID, Bezeichnung, WarengruppenID, AbteilungsID, KostenstellenID, Status, MengeneinheitID, Anlagennummer) values ($1, $2, $3, $4, $5, $6, $7, $8, $9) returning ID into v_id;
  perform hudiv_addHistorie('TBL_INVENTAR', v_id, 'I', null, null, $1, $10);
  return v_id;
end $$;
create function hudiv_deleteInventar(InventarID int default null, BenutzerID int default null) returns void language plpgsql as $$
begin
  delete from TBL_INVENTAR_DATEN where TBL_INVENTAR_DATEN.InventarID = $1;
  delete from TBL_INVENTAR_STANDORTE where TBL_INVENTAR_STANDORTE.InventarID = $1;
  delete from TBL_INVENTAR_PERSONAL where TBL_INVENTAR_PERSONAL.InventarID = $1;
  delete from TBL_INVENTAR_RELATIONEN where TBL_INVENTAR_RELATIONEN.InventarID = $1 or ParentID = $1;
  delete from TBL_INVENTAR_DOKUMENTE where TBL_INVENTAR_DOKUMENTE.InventarID = $1;
  delete from TBL_STANDORTE_LAGER where TBL_STANDORTE_LAGER.InventarID = $1;
  delete from TBL_CONTAINER where TBL_CONTAINER.InventarID = $1;
  update TBL_INVENTAR set ParentID = null where ParentID = $1;
  delete from TBL_INVENTAR where ID = $1;
  perform hudiv_addHistorie('TBL_INVENTAR', $1, 'D', null, null, null, $2);
end $$;
create function hudiv_addInventar_Daten(InventarID int default null, FelddefinitionenID int default null, Wert text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setDaten('TBL_INVENTAR_DATEN', $1, $2, $3, $4) $$;
create function hudiv_updateInventar_Daten(InventarID int default null, FelddefinitionenID int default null, Wert text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setDaten('TBL_INVENTAR_DATEN', $1, $2, $3, $4) $$;
create function hudiv_deleteInventar_Daten(InventarID int default null, FelddefinitionenID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setDaten('TBL_INVENTAR_DATEN', $1, $2, null, $3, true) $$;
create function hudiv_addInventar_Standort(InventarID int default null, StandortID int default null, Menge numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setBestand('S', $1, $2, coalesce(hudiv_fnBestand('S', $1, $2), 0) + coalesce($3, 0), $4) $$;
create function hudiv_updateInventar_Standort(INVENTARID int default null, STANDORTID int default null, MENGE numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setBestand('S', $1, $2, coalesce($3, 0), $4) $$;
create function hudiv_deleteInventar_Standort(INVENTARID int default null, STANDORTID int default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_setBestand('S', $1, $2, null, $3, $4) $$;
create function hudiv_addInventar_Personal(InventarID int default null, PersonalID int default null, Menge numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setBestand('P', $1, $2, coalesce(hudiv_fnBestand('P', $1, $2), 0) + coalesce($3, 0), $4) $$;
create function hudiv_updateInventar_Personal(INVENTARID int default null, PERSONALID int default null, MENGE numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setBestand('P', $1, $2, coalesce($3, 0), $4) $$;
create function hudiv_deleteInventar_Personal(INVENTARID int default null, PERSONALID int default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_setBestand('P', $1, $2, null, $3, $4) $$;
create function hudiv_InventarVerbrauch(INVENTARID int default null, STANDORTID int default null, MENGE numeric default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_setBestand('S', $1, $2, coalesce(hudiv_fnBestand('S', $1, $2), 0) - coalesce($3, 0), $4, $5, 'AU') $$;
create function hudiv_InventarErhoehung(INVENTARID int default null, STANDORTID int default null, MENGE numeric default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_setBestand('S', $1, $2, coalesce(hudiv_fnBestand('S', $1, $2), 0) + coalesce($3, 0), $4, $5) $$;
create function hudiv_updateInventar_Abteilung(InventarID int default null, AbteilungsID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'AbteilungsID', $2::text, $3) $$;
create function hudiv_updateInventar_Kostenstelle(InventarID int default null, KostenstellenID int default null, GrundID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'KostenstellenID', $2::text, $4, (select Bezeichnung from TBL_GRUENDE where ID = $3)) $$;
create function hudiv_updateInventar_Status(InventarID int default null, Status int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'Status', $2::text, $3) $$;
create function hudiv_updateInventar_Warengruppe(InventarID int default null, WarengruppenID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'WarengruppenID', $2::text, $3) $$;
create function hudiv_updateInventar_Bezeichnung(InventarID int default null, Bezeichnung text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'Bezeichnung', $2, $3) $$;
create function hudiv_updateInventar_Inventarnummer(InventarID int default null, Inventarnummer text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'Inventarnummer', $2, $3) $$;
create function hudiv_updateInventar_Anlagennummer(InventarID int default null, Anlagennummer text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'Anlagennummer', $2, $3) $$;
create function hudiv_updateInventar_Mengeneinheit(InventarID int default null, MengeneinheitID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setInventarFeld($1, 'MengeneinheitID', $2::text, $3) $$;
create function hudiv_addInventar_Verknuepfung(InventarID int default null, InventarIDV int default null, BenutzerID int default null) returns void language plpgsql as $$
begin
  insert into TBL_INVENTAR_RELATIONEN (ParentID, InventarID, Menge) values ($2, $1, 1);
  perform hudiv_setInventarFeld($1, 'ParentID', $2::text, $3);
end $$;
create function hudiv_removeInventar_Verknuepfung(InventarID int default null, InventarIDV int default null, BenutzerID int default null) returns void language plpgsql as $$
begin
  delete from TBL_INVENTAR_RELATIONEN where ParentID = $2 and TBL_INVENTAR_RELATIONEN.InventarID = $1;
  if (select ParentID from TBL_INVENTAR where ID = $1) = $2 then perform hudiv_setInventarFeld($1, 'ParentID', null, $3); end if;
end $$;
create function hudiv_addInventar_Container(INVENTARID int default null, STANDORTID int default null) returns int language sql as $$ insert into TBL_CONTAINER (InventarID, StandortID) values ($1, $2) returning ID $$;
create function hudiv_addInventar_Bild(InventarID int default null, Daten bytea default null, Thumbdaten bytea default null) returns void language sql as $$ update TBL_INVENTAR set Bild = $2, ThumbDaten = $3 where ID = $1 $$;
create function hudiv_Standortwechsel(InventarID int default null, StandortID_quelle int default null, StandortID_ziel int default null, Menge numeric default null, BenutzerID int default null, TYP text default null, Bemerkung text default null) returns int language plpgsql as $$
declare q text := upper(left(coalesce($6, 'SS'), 1)); z text := upper(substr(coalesce($6, 'SS'), 2, 1)); v_q numeric := hudiv_fnBestand(q, $1, $2); v_z numeric := hudiv_fnBestand(z, $1, $3);
begin
  if v_q is null then return 2; end if;
  if v_q < $4 then return 1; end if;
  perform hudiv_setBestand(q, $1, $2, nullif(v_q - $4, 0), $5, $7, '-');
  perform hudiv_setBestand(z, $1, $3, coalesce(v_z, 0) + $4, $5, $7, '-');
  perform hudiv_addHistorie(case when q || z = 'PP' then 'TBL_INVENTAR_PERSONAL' else 'TBL_INVENTAR_STANDORTE' end, $1, 'SW' || q || z, $4::text, hudiv_fnOrt(q, $2), hudiv_fnOrt(z, $3), $5, $7);
  return 0;
end $$;
create function hudiv_StandortwechselMitKST(InventarID int default null, StandortID_quelle int default null, StandortID_ziel int default null, Menge numeric default null, BenutzerID int default null, TYP text default null, Bemerkung text default null, KostenstelleID int default null, KostenstellenGrundID int default null) returns int language plpgsql as $$
declare r int := hudiv_Standortwechsel($1, $2, $3, $4, $5, $6, $7);
begin
  if r = 0 then perform hudiv_updateInventar_Kostenstelle($1, $8, $9, $5); end if;
  return r;
end $$;
create function hudiv_Bestandsveraenderung(VerbrauchsartId int default null, InventarId int default null, StandortId int default null, PersonalId int default null, KostenstellenId int default null, AbteilungsId int default null, Menge numeric default null, BenutzerId int default null, Bemerkung text default null) returns int language plpgsql as $$
declare a TBL_VERBRAUCHSARTEN; t text := case when $4 is not null and $3 is null then 'P' else 'S' end; o int := coalesce($3, $4); v_alt numeric; v_neu numeric; v_id int;
begin
  select * into a from TBL_VERBRAUCHSARTEN where Id = $1;
  v_alt := coalesce(hudiv_fnBestand(t, $2, o), 0);
  v_neu := case when upper(a.TYPECODE) = 'E' then v_alt + $7 else v_alt - $7 end;
  if o is not null then perform hudiv_setBestand(t, $2, o, v_neu, $8, $9, '-'); end if;
  insert into TBL_VERBRAUCH (VerbrauchsartId, InventarId, StandortId, PersonalId, KostenstellenId, AbteilungsId, Menge, Datum, BenutzerId, Benutzername, Bemerkung)
    values ($1, $2, $3, $4, $5, $6, $7, localtimestamp, $8, (select (coalesce(Nachname, '') || ', ' || coalesce(Vorname, ''))::citext from TBL_BENUTZER where ID = $8), $9) returning Id into v_id;
  perform hudiv_addHistorie(case when t = 'P' then 'TBL_INVENTAR_PERSONAL' else 'TBL_INVENTAR_STANDORTE' end, $2, coalesce(upper(a.TYPECODE), 'A') || '.' || coalesce(a.CODEFLAG, ''), o::text, hudiv_fnOrt(t, o, v_alt), hudiv_fnOrt(t, o, v_neu), $8, $9);
  return v_id;
end $$;
create function hudiv_Bestandsveraenderung_Storno(VerbrauchId int default null, BenutzerId int default null, Bemerkung text default null) returns int language plpgsql as $$
declare v TBL_VERBRAUCH; a TBL_VERBRAUCHSARTEN; t text; o int; v_alt numeric; v_neu numeric;
begin
  select * into v from TBL_VERBRAUCH where Id = $1 and not Storniert;
  if not found then return null; end if;
  select * into a from TBL_VERBRAUCHSARTEN where Id = v.VerbrauchsartId;
  t := case when v.PersonalId is not null and v.StandortId is null then 'P' else 'S' end; o := coalesce(v.StandortId, v.PersonalId);
  v_alt := coalesce(hudiv_fnBestand(t, v.InventarId, o), 0);
  v_neu := case when upper(a.TYPECODE) = 'E' then v_alt - v.Menge else v_alt + v.Menge end;
  if o is not null then perform hudiv_setBestand(t, v.InventarId, o, v_neu, $2, $3, '-'); end if;
  update TBL_VERBRAUCH set Storniert = true where Id = $1;
  perform hudiv_addHistorie(case when t = 'P' then 'TBL_INVENTAR_PERSONAL' else 'TBL_INVENTAR_STANDORTE' end, v.InventarId, coalesce(upper(a.TYPECODE), 'A') || '.' || coalesce(a.CODEFLAG, '') || '.STORNO', o::text, hudiv_fnOrt(t, o, v_alt), hudiv_fnOrt(t, o, v_neu), $2, $3);
  return $1;
end $$;
create function hudiv_addVerbrauch_Daten(VerbrauchId int default null, FeldDefinitionId int default null, Wert text default null) returns int language sql as $$ insert into TBL_VERBRAUCH_DATEN (VerbrauchId, FeldDefinitionId, Wert) values ($1, $2, $3) returning ID $$;

create function lorlalin_addInventar(Inventarnummer text default null, ParentID int default null, Bezeichnung text default null, WarengruppenID int default null, AbteilungsID int default null, KostenstellenID int default null, STATUSID int default null, MengeneinheitID int default null, Anlagennummer text default null, BenutzerID int default null) returns int language sql as $$ select hudiv_addInventar($1, $2, $3, $4, $5, $6, $7, $8, $9, $10) $$;
create function lorlalin_deleteInventar(InventarID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_deleteInventar($1, $2) $$;
create function lorlalin_addInventar_Daten(InventarID int default null, FelddefinitionenID int default null, Wert text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_addInventar_Daten($1, $2, $3, $4) $$;
create function lorlalin_updateInventar_Daten(InventarID int default null, FelddefinitionenID int default null, Wert text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Daten($1, $2, $3, $4) $$;
create function lorlalin_deleteInventar_Daten(InventarID int default null, FelddefinitionenID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_deleteInventar_Daten($1, $2, $3) $$;
create function lorlalin_addInventar_Standort(InventarID int default null, StandortID int default null, Menge numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_addInventar_Standort($1, $2, $3, $4) $$;
create function lorlalin_updateInventar_Standort(INVENTARID int default null, STANDORTID int default null, MENGE numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Standort($1, $2, $3, $4) $$;
create function lorlalin_deleteInventar_Standort(INVENTARID int default null, STANDORTID int default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_deleteInventar_Standort($1, $2, $3, $4) $$;
create function lorlalin_addInventar_Personal(InventarID int default null, PersonalID int default null, Menge numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_addInventar_Personal($1, $2, $3, $4) $$;
create function lorlalin_updateInventar_Personal(INVENTARID int default null, PERSONALID int default null, MENGE numeric default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Personal($1, $2, $3, $4) $$;
create function lorlalin_deleteInventar_Personal(INVENTARID int default null, PERSONALID int default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_deleteInventar_Personal($1, $2, $3, $4) $$;
create function lorlalin_InventarVerbrauch(INVENTARID int default null, STANDORTID int default null, MENGE numeric default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_InventarVerbrauch($1, $2, $3, $4, $5) $$;
create function lorlalin_InventarErhoehung(INVENTARID int default null, STANDORTID int default null, MENGE numeric default null, BenutzerID int default null, Bemerkung text default null) returns void language sql as $$ select hudiv_InventarErhoehung($1, $2, $3, $4, $5) $$;
create function lorlalin_updateInventar_Abteilung(InventarID int default null, AbteilungsID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Abteilung($1, $2, $3) $$;
create function lorlalin_updateInventar_Kostenstelle(InventarID int default null, KostenstellenID int default null, GrundID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Kostenstelle($1, $2, $3, $4) $$;
create function lorlalin_updateInventar_Status(InventarID int default null, Status int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Status($1, $2, $3) $$;
create function lorlalin_updateInventar_Warengruppe(InventarID int default null, WarengruppenID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Warengruppe($1, $2, $3) $$;
create function lorlalin_updateInventar_Bezeichnung(InventarID int default null, Bezeichnung text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Bezeichnung($1, $2, $3) $$;
create function lorlalin_updateInventar_Inventarnummer(InventarID int default null, Inventarnummer text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Inventarnummer($1, $2, $3) $$;
create function lorlalin_updateInventar_Anlagennummer(InventarID int default null, Anlagennummer text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Anlagennummer($1, $2, $3) $$;
create function lorlalin_updateInventar_Mengeneinheit(InventarID int default null, MengeneinheitID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_updateInventar_Mengeneinheit($1, $2, $3) $$;
create function lorlalin_addInventar_Verknuepfung(InventarID int default null, InventarIDV int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_addInventar_Verknuepfung($1, $2, $3) $$;
create function lorlalin_removeInventar_Verknuepfung(InventarID int default null, InventarIDV int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_removeInventar_Verknuepfung($1, $2, $3) $$;
create function lorlalin_addInventar_Container(INVENTARID int default null, STANDORTID int default null) returns int language sql as $$ select hudiv_addInventar_Container($1, $2) $$;
create function lorlalin_addInventar_Bild(InventarID int default null, Daten bytea default null, Thumbdaten bytea default null) returns void language sql as $$ select hudiv_addInventar_Bild($1, $2, $3) $$;
create function lorlalin_Standortwechsel(InventarID int default null, StandortID_quelle int default null, StandortID_ziel int default null, Menge numeric default null, BenutzerID int default null, TYP text default null, Bemerkung text default null) returns int language sql as $$ select hudiv_Standortwechsel($1, $2, $3, $4, $5, $6, $7) $$;
create function lorlalin_StandortwechselMitKST(InventarID int default null, StandortID_quelle int default null, StandortID_ziel int default null, Menge numeric default null, BenutzerID int default null, TYP text default null, Bemerkung text default null, KostenstelleID int default null, KostenstellenGrundID int default null) returns int language sql as $$ select hudiv_StandortwechselMitKST($1, $2, $3, $4, $5, $6, $7, $8, $9) $$;

create function hudiv_addStandort(PARENTID int default null, NAME text default null, TYPID int default null, FELDID int default null, CODE text default null, AKTIV boolean default true, INLISTE boolean default true) returns int language sql as $$
insert into TBL_STANDORTE (ParentID, Name, TypID, FeldID, Code, Aktiv, InListe) values ($1, $2, $3, $4, $5, coalesce($6, true), coalesce($7, true)) returning ID $$;
create function hudiv_Standorte_Zusammenfuehren(StandortID_quelle int default null, StandortID_ziel int default null, BenutzerID int default null) returns int language plpgsql as $$
declare r record; n int := 0;
begin
  for r in select InventarID, Menge from TBL_INVENTAR_STANDORTE where StandortID = $1 loop
    perform hudiv_Standortwechsel(r.InventarID, $1, $2, r.Menge, $3, 'SS', null); n := n + 1;
  end loop;
  update TBL_STANDORTE set ParentID = $2 where ParentID = $1;
  update TBL_OBJEKTE set StandortID = $2 where StandortID = $1;
  update TBL_CONTAINER set StandortID = $2 where StandortID = $1;
  update TBL_STANDORTE_LAGER set StandortID = $2 where StandortID = $1;
  delete from TBL_STANDORTE_ATTRIBUTE where StandortID = $1;
  delete from TBL_STANDORTE where ID = $1;
  return n;
end $$;
create function hudiv_addStandortDefinition(CodeFlag text default null, Praefix text default null, BezeichnungID int default null) returns int language sql as $$ insert into TBL_STANDORTTYPEN (CodeFlag, Praefix, BezeichnungID) values ($1, $2, $3) returning ID $$;
create function hudiv_addStandortFeld(IndexStart int default null, IndexLaenge int default null, BezeichnungID int default null) returns int language sql as $$ insert into TBL_STANDORTFELDER (IndexStart, IndexLaenge, BezeichnungID) values ($1, $2, $3) returning ID $$;
create function hudiv_addBezeichnung(SPRACHID int default null, TEXT text default null, BESCHREIBUNG text default null) returns int language sql as $$ insert into TBL_BEZEICHNUNGEN (SprachID, Text, Beschreibung) values ($1, $2, $3) returning ID $$;
create function hudiv_addWarengruppe(ParentID int default null, Bezeichnung text default null, Kennung text default null, Nutzungsdauer int default null, GWG boolean default false, Aktiv boolean default true) returns int language sql as $$
insert into TBL_WARENGRUPPEN (ParentID, Name, Kennung, Nutzungsdauer, GWG, Aktiv) values ($1, $2, $3, $4, coalesce($5, false), coalesce($6, true)) returning ID $$;
create function hudiv_addAbteilung(Bezeichnung text default null, Aktiv boolean default true, PARENTID int default null) returns int language sql as $$ insert into TBL_ABTEILUNGEN (Name, Aktiv, ParentID) values ($1, coalesce($2, true), $3) returning ID $$;
create function hudiv_addKostenstelle(Bezeichnung text default null, Nummer text default null, Aktiv boolean default true, Praefix text default null) returns int language sql as $$ insert into TBL_KOSTENSTELLEN (Name, Nummer, Aktiv, Praefix) values ($1, $2, coalesce($3, true), $4) returning ID $$;
create function hudiv_addFeld(DATENTYPCODE text default null, Name text default null, Editierbar boolean default true, REGEXID int default null, SELECTIONBOX boolean default false, SELECTIONID int default null, MASKENUEBERGREIFEND boolean default false, CodeFlag text default null, ANZAHLZEILEN int default null, MAXIMALEBREITE boolean default false) returns int language sql as $$
insert into TBL_FELDDEFINITIONEN (DatenTypCode, Name, Editierbar, RegexID, SelectionBox, SelectionID, MaskenUebergreifend, CodeFlag, AnzahlZeilen, maximalebreite)
values ($1, $2, coalesce($3, true), $4, coalesce($5, false), $6, coalesce($7, false), $8, $9, coalesce($10, false)) returning ID $$;
create function hudiv_addMaske(Name text default null, LayoutXML text default null, Bezeichnung text default null) returns int language sql as $$ insert into TBL_MASKEN (Name, LayoutXML, Bezeichnung) values ($1, $2, $3) returning ID $$;
create function hudiv_addBuchungsart_Warengruppe(BUCHUNGSARTID int default null, WARENGRUPPEID int default null) returns int language sql as $$ insert into MOD_BUCHUNGSARTEN_WARENGRUPPEN (BuchungsartID, WarengruppeID) values ($1, $2) returning ID $$;
create function hudiv_addBuchungsart_WG_Firma_Kosten(BUCHUNGSARTWG_ID int default null, FIRMENID int default null, KOSTEN text default null) returns int language sql as $$ insert into MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN (Buchungsart_WG_ID, FirmenID, Kosten) values ($1, $2, $3) returning ID $$;
create function lorlalin_addAdresse(Bezeichnung text default null) returns int language sql as $$ insert into aTBL_ADRESSEN (Bezeichnung) values ($1) returning ID $$;
create function lorlalin_addAdresse_Adresstyp(AdresseID int default null, AdresstypID int default null) returns int language sql as $$ insert into aTBL_ADRESSEN_ADRESSENTYP (AdresseID, AdresstypID) values ($1, $2) returning ID $$;

create function hudiv_addDokument(pName text, pBeschreibung text, pDaten bytea, pReferenz text, pGroesse text, pThumbdaten bytea, pBenutzerID int) returns int language sql as $$
insert into TBL_DOKUMENTE (Name, Beschreibung, Daten, Referenz, Groesse, Thumbdaten, BenutzerID) values ($1, $2, $3, $4, $5, $6, $7) returning ID $$;
create function hudiv_addInventar_Dokument(InventarID int default null, Name text default null, Beschreibung text default null, DokumentenartID int default null, Daten bytea default null, Groesse text default null, Thumbdaten bytea default null, BenutzerID int default null, PFAD text default null) returns int language plpgsql as $$
declare v_id int := hudiv_addDokument($2, $3, $5, $9, $6, $7, $8);
begin
  insert into TBL_INVENTAR_DOKUMENTE (InventarID, DokumentID, DokumentenartID) values ($1, v_id, $4);
  perform hudiv_addHistorie('TBL_INVENTAR_DOKUMENTE', $1, 'I', null, null, $2, $8);
  return v_id;
end $$;
create function hudiv_addInventar_Dokument_REF(InventarID int default null, Name text default null, Beschreibung text default null, DokumentenartID int default null, PFAD text default null, Thumbdaten bytea default null, BenutzerID int default null) returns int language sql as $$ select hudiv_addInventar_Dokument($1, $2, $3, $4, null, 'REF', $6, $7, $5) $$;
create function hudiv_addWarengruppe_Dokument(WarengruppenID int default null, Name text default null, Beschreibung text default null, DokumentenartID int default null, Daten bytea default null, Groesse text default null, Thumbdaten bytea default null, BenutzerID int default null, pWarengruppenvererbung boolean default false, PFAD text default null) returns int language plpgsql as $$
declare v_id int := hudiv_addDokument($2, $3, $5, $10, $6, $7, $8);
begin
  insert into TBL_WARENGRUPPEN_DOKUMENTE (WarengruppenID, DokumentID, DokumentenartID, UnterWGVererbung) values ($1, v_id, $4, coalesce($9, false));
  return v_id;
end $$;
create function hudiv_addWarengruppe_Dokument_REF(WarengruppenID int default null, Name text default null, Beschreibung text default null, DokumentenartID int default null, Warengruppenvererbung boolean default false, PFAD text default null, Thumbdaten bytea default null, BenutzerID int default null) returns int language sql as $$ select hudiv_addWarengruppe_Dokument($1, $2, $3, $4, null, 'REF', $7, $8, $5, $6) $$;
create function hudiv_addObjekt_Dokument(ObjektID int default null, Name text default null, Beschreibung text default null, DokumentenartID int default null, Daten bytea default null, Groesse text default null, Thumbdaten bytea default null, BenutzerID int default null, StandortID int default null, PFAD text default null) returns int language plpgsql as $$
declare v_id int := hudiv_addDokument($2, $3, $5, $10, $6, $7, $8);
begin
  insert into TBL_OBJEKTE_DOKUMENTE (ObjektID, DokumentID, DokumentenartID, StandortID) values ($1, v_id, $4, $9);
  perform hudiv_addHistorie('TBL_OBJEKTE_DOKUMENTE', $1, 'I', null, null, $2, $8);
  return v_id;
end $$;
create function hudiv_addObjekt_Dokument_REF(ObjektID int default null, Name text default null, Beschreibung text default null, DokumentenartID int default null, PFAD text default null, Thumbdaten bytea default null, BenutzerID int default null, StandortID int default null) returns int language sql as $$ select hudiv_addObjekt_Dokument($1, $2, $3, $4, null, 'REF', $6, $7, $8, $5) $$;
create function hudiv_deleteDokument(ObjektID int default null, DokumentID int default null, BenutzerID int default null) returns void language plpgsql as $$
declare n text := (select Name from TBL_DOKUMENTE where ID = $2);
begin
  delete from TBL_OBJEKTE_DOKUMENTE where TBL_OBJEKTE_DOKUMENTE.ObjektID = $1 and TBL_OBJEKTE_DOKUMENTE.DokumentID = $2;
  delete from TBL_DOKUMENTE d where d.ID = $2 and not exists (select 1 from TBL_OBJEKTE_DOKUMENTE x where x.DokumentID = d.ID)
    and not exists (select 1 from TBL_INVENTAR_DOKUMENTE x where x.DokumentID = d.ID) and not exists (select 1 from TBL_WARENGRUPPEN_DOKUMENTE x where x.DokumentID = d.ID);
  perform hudiv_addHistorie('TBL_OBJEKTE_DOKUMENTE', $1, 'D', null, n, null, $3);
end $$;
create function hudiv_updateObjekt_Dokument(ObjektID int default null, DokumentID int default null, IsStandardDokument boolean default false) returns void language sql as $$
update TBL_OBJEKTE_DOKUMENTE set StandardDokument = (TBL_OBJEKTE_DOKUMENTE.DokumentID = $2 and coalesce($3, false)) where TBL_OBJEKTE_DOKUMENTE.ObjektID = $1 and (coalesce($3, false) or TBL_OBJEKTE_DOKUMENTE.DokumentID = $2) $$;

create function hudiv_addObjekt_Daten(ObjektID int default null, FelddefinitionenID int default null, Wert text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setDaten('TBL_OBJEKTE_DATEN', $1, $2, $3, $4) $$;
create function hudiv_updateObjekt_Daten(ObjektID int default null, FelddefinitionenID int default null, Wert text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setDaten('TBL_OBJEKTE_DATEN', $1, $2, $3, $4) $$;
create function hudiv_deleteObjekt_Daten(ObjektID int default null, FelddefinitionenID int default null, BenutzerID int default null) returns void language sql as $$ select hudiv_setDaten('TBL_OBJEKTE_DATEN', $1, $2, null, $3, true) $$;
create function hudiv_addGefahrstoffADRToObjekt(ObjektID int default null, StandortID int default null, Bezeichnung text default null, Hinweise text default null, Gefahrgutklasse int default null, UNNummer text default null, Prio int default null, BenutzerID int default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_OBJEKTE_GEFAHRSTOFFE_ADR (ObjektID, StandortID, Bezeichnung, Hinweise, Gefahrgutklasse, UNNummer, Prio) values ($1, $2, $3, $4, $5, $6, $7) returning ID into v_id;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_ADR', $1, 'I', null, null, $3, $8);
  return v_id;
end $$;
create function hudiv_updateGefahrstoffADRToObjekt(ObjektID int default null, StandortID int default null, Bezeichnung text default null, Hinweise text default null, Gefahrgutklasse int default null, UNNummer text default null, Prio int default null, ID int default null, BenutzerID int default null) returns void language plpgsql as $$
begin
  update TBL_OBJEKTE_GEFAHRSTOFFE_ADR g set StandortID = $2, Bezeichnung = $3, Hinweise = $4, Gefahrgutklasse = $5, UNNummer = $6, Prio = $7 where g.ID = $8;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_ADR', $1, 'U', null, null, $3, $9);
end $$;
create function hudiv_removeGefahrstoffADRFromObjekt(ObjektID int default null, ID int default null, BenutzerID int default null) returns void language plpgsql as $$
declare n text := (select g.Bezeichnung from TBL_OBJEKTE_GEFAHRSTOFFE_ADR g where g.ID = $2);
begin
  delete from TBL_OBJEKTE_GEFAHRSTOFFE_ADR g where g.ID = $2;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_ADR', $1, 'D', null, n, null, $3);
end $$;
create function hudiv_addGefahrstoffNFPAToObjekt(ObjektID int default null, StandortID int default null, Bezeichnung text default null, Hinweise text default null, Gesundheitsgefahr int default null, Brandgefahr int default null, Reaktionsgefahr int default null, BesondereAnweisungen int default null, Prio int default null, BenutzerID int default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_OBJEKTE_GEFAHRSTOFFE_NFPA (ObjektID, StandortID, Bezeichnung, Hinweise, Gesundheitsgefahr, Brandgefahr, Reaktionsgefahr, BesondereAnweisungen, Prio) values ($1, $2, $3, $4, $5, $6, $7, $8, $9) returning ID into v_id;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_NFPA', $1, 'I', null, null, $3, $10);
  return v_id;
end $$;
create function hudiv_updateGefahrstoffNFPAToObjekt(ID int default null, ObjektID int default null, StandortID int default null, Bezeichnung text default null, Hinweise text default null, Gesundheitsgefahr int default null, Brandgefahr int default null, Reaktionsgefahr int default null, BesondereAnweisungen int default null, Prio int default null, BenutzerID int default null) returns void language plpgsql as $$
begin
  update TBL_OBJEKTE_GEFAHRSTOFFE_NFPA g set StandortID = $3, Bezeichnung = $4, Hinweise = $5, Gesundheitsgefahr = $6, Brandgefahr = $7, Reaktionsgefahr = $8, BesondereAnweisungen = $9, Prio = $10 where g.ID = $1;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_NFPA', $2, 'U', null, null, $4, $11);
end $$;
create function hudiv_removeGefahrstoffNFPAFromObjekt(ObjektID int default null, ID int default null, BenutzerID int default null) returns void language plpgsql as $$
declare n text := (select g.Bezeichnung from TBL_OBJEKTE_GEFAHRSTOFFE_NFPA g where g.ID = $2);
begin
  delete from TBL_OBJEKTE_GEFAHRSTOFFE_NFPA g where g.ID = $2;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_NFPA', $1, 'D', null, n, null, $3);
end $$;
create function hudiv_addGefahrstoffCustomToObjekt(ObjektID int default null, StandortID int default null, Bezeichnung text default null, Hinweise text default null, Prio int default null, BenutzerID int default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM (ObjektID, StandortID, Bezeichnung, Hinweise, Prio) values ($1, $2, $3, $4, $5) returning ID into v_id;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM', $1, 'I', null, null, $3, $6);
  return v_id;
end $$;
create function hudiv_updateGefahrstoffCustomToObjekt(ObjektID int default null, StandortID int default null, Bezeichnung text default null, Hinweise text default null, Prio int default null, ID int default null, BenutzerID int default null) returns void language plpgsql as $$
begin
  update TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM g set StandortID = $2, Bezeichnung = $3, Hinweise = $4, Prio = $5 where g.ID = $6;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM', $1, 'U', null, null, $3, $7);
end $$;
create function hudiv_removeGefahrstoffCustomFromObjekt(ObjektID int default null, ID int default null, BenutzerID int default null) returns void language plpgsql as $$
declare n text := (select g.Bezeichnung from TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM g where g.ID = $2);
begin
  delete from TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM g where g.ID = $2;
  perform hudiv_addHistorie('TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM', $1, 'D', null, n, null, $3);
end $$;
create function hudiv_addBrandschauDefinition(OBJEKTID int default null, HINWEISE text default null, BENUTZERID int default null) returns int language sql as $$ insert into TBL_BRANDSCHAUDEFINITION (ObjektID, Hinweise, BenutzerID) values ($1, $2, $3) returning ID $$;
create function hudiv_addBrandschau(OBJEKTID int default null, BRANDSCHAUDEFINITIONID int default null, DATUM timestamp default null, ANLASS text default null, Brandschaunummer text default null) returns int language sql as $$
insert into TBL_BRANDSCHAU (ObjektID, BrandschauDefinitionID, Datum, Anlass, Brandschaunummer) values ($1, $2, $3, $4, $5) returning ID $$;
create function hudiv_addBrandschauNotiz(OBJEKTID int default null, BRANDSCHAUNUMMER text default null, BRANDSCHAUID int default null, DATUM timestamp default null, TYP text default null, NOTIZ text default null, BENUTZER text default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_BRANDSCHAU_NOTIZEN (BrandschauID, Datum, Typ, Notiz, Benutzer)
    values (coalesce($3, (select b.ID from TBL_BRANDSCHAU b where b.ObjektID = $1 and b.Brandschaunummer = $2 order by b.ID desc limit 1)), $4, $5, $6, $7) returning ID into v_id;
  insert into TBL_HISTORIE (Tabelle, PK, Aktion, Spalte, NeuerWert, Benutzer) values ('TBL_BRANDSCHAU_NOTIZEN', $1, 'I', $2, $6, $7);
  return v_id;
end $$;
create function hudiv_updateBrandschauNotiz(OBJEKTID int default null, BRANDSCHAUNUMMER text default null, NOTIZID int default null, DATUM timestamp default null, TYP text default null, NOTIZ text default null, BENUTZER text default null) returns void language plpgsql as $$
declare v_alt text := (select n.Notiz from TBL_BRANDSCHAU_NOTIZEN n where n.ID = $3);
begin
  update TBL_BRANDSCHAU_NOTIZEN n set Datum = $4, Typ = $5, Notiz = $6, Benutzer = $7 where n.ID = $3;
  insert into TBL_HISTORIE (Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, Benutzer) values ('TBL_BRANDSCHAU_NOTIZEN', $1, 'U', $2, v_alt, $6, $7);
end $$;
create function hudiv_deleteBrandschauNotiz(OBJEKTID int default null, BRANDSCHAUNUMMER text default null, NOTIZID int default null, BENUTZER text default null) returns void language plpgsql as $$
declare v_alt text := (select n.Notiz from TBL_BRANDSCHAU_NOTIZEN n where n.ID = $3);
begin
  delete from TBL_BRANDSCHAU_NOTIZEN n where n.ID = $3;
  insert into TBL_HISTORIE (Tabelle, PK, Aktion, Spalte, AlterWert, Benutzer) values ('TBL_BRANDSCHAU_NOTIZEN', $1, 'D', $2, v_alt, $4);
end $$;
create function hudiv_addStellungnameNotiz(STELLUNGNAMEID int default null, DATUM timestamp default null, TYP text default null, NOTIZ text default null, OBJEKTID int default null, BENUTZER text default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_STELLUNGNAME_NOTIZEN (StellungnameID, Datum, Typ, Notiz, Benutzer) values ($1, $2, $3, $4, $6) returning ID into v_id;
  insert into TBL_HISTORIE (Tabelle, PK, Aktion, NeuerWert, Benutzer) values ('TBL_STELLUNGNAME_NOTIZEN', $5, 'I', $4, $6);
  return v_id;
end $$;
create function hudiv_updateStellungnameNotiz(NOTIZID int default null, DATUM timestamp default null, TYP text default null, NOTIZ text default null, OBJEKTID int default null, BENUTZER text default null) returns void language plpgsql as $$
declare v_alt text := (select n.Notiz from TBL_STELLUNGNAME_NOTIZEN n where n.ID = $1);
begin
  update TBL_STELLUNGNAME_NOTIZEN n set Datum = $2, Typ = $3, Notiz = $4, Benutzer = $6 where n.ID = $1;
  insert into TBL_HISTORIE (Tabelle, PK, Aktion, AlterWert, NeuerWert, Benutzer) values ('TBL_STELLUNGNAME_NOTIZEN', $5, 'U', v_alt, $4, $6);
end $$;
create function hudiv_deleteStellungnameNotiz(OBJEKTID int default null, BRANDSCHAUNUMMER text default null, NOTIZID int default null, BENUTZER text default null) returns void language plpgsql as $$
declare v_alt text := (select n.Notiz from TBL_STELLUNGNAME_NOTIZEN n where n.ID = $3);
begin
  delete from TBL_STELLUNGNAME_NOTIZEN n where n.ID = $3;
  insert into TBL_HISTORIE (Tabelle, PK, Aktion, AlterWert, Benutzer) values ('TBL_STELLUNGNAME_NOTIZEN', $1, 'D', v_alt, $4);
end $$;

create function hudiv_addPruefDefinition(BESCHREIBUNG text default null, NORM text default null, GUELTIGVON timestamp default null, GUELTIGBIS timestamp default null, INTERVALL int default null, AKTIV boolean default true) returns int language sql as $$
insert into TBL_PRUEFDEFINITIONEN (Beschreibung, Norm, GueltigVon, GueltigBis, Intervall, Aktiv) values ($1, $2, $3, $4, $5, coalesce($6, true)) returning ID $$;
create function hudiv_addPruefSchritt(NAME text default null, ANWEISUNG text default null, FELDDEFINITIONENID int default null, MIN text default null, MAX text default null) returns int language sql as $$
insert into TBL_PRUEFSCHRITTE (Name, Anweisung, FeldDefinitionenID, minWert, maxWert) values ($1, $2, $3, $4, $5) returning ID $$;
create function hudiv_addPruefung(InventarID int default null, PruefdefinitionenID int default null, BenutzerID int default null, naechsterPrueftermin timestamp default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_PRUEFUNGEN (InventarID, PruefdefinitionenID, BenutzerID, Datum, Status, naechsterPrueftermin) values ($1, $2, $3, localtimestamp, 0, $4) returning ID into v_id;
  perform hudiv_addHistorie('TBL_PRUEFUNGEN', $1, 'I', null, (select Beschreibung from TBL_PRUEFDEFINITIONEN where ID = $2), null, $3);
  return v_id;
end $$;
create function hudiv_ChangePruefschrittReihenfolge(PruefDefinition int default null, ReihenfolgeStart int default null, Verfahren text default null) returns void language sql as $$
update TBL_PRUEFDEFINITIONEN_SCHRITTE s set Reihenfolge = r.n from (select ID, $2 - 1 + row_number() over (order by Reihenfolge, ID) as n from TBL_PRUEFDEFINITIONEN_SCHRITTE
  where PruefDefinitionenID = $1 and Reihenfolge >= $2 and ($3 is null or Pruefverfahren = $3)) r where s.ID = r.ID $$;
create function lorlalin_ChangePruefschrittReihenfolge(PruefDefinition int default null, ReihenfolgeStart int default null, Verfahren text default null) returns void language sql as $$ select hudiv_ChangePruefschrittReihenfolge($1, $2, $3) $$;

create function hudiv_addPersonalHistorie(pPersonalID int, pAktion text, pFeldname text, pAlt text, pNeu text, pBenutzerID int) returns void language sql as $$
insert into pTBL_HISTORIE_PERSONAL (Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer) values ('TBL_PERSONAL', $1, $2, $3, $4, $5, localtimestamp, fnGetBenutzerName($6)) $$;
create function hudiv_addPersonal(PERSONALNUMMER text default null, MITGLIEDSNUMMER text default null, ANREDE text default null, VORNAME text default null, NACHNAME text default null, GESCHLECHT text default null, GEBURTSDATUM timestamp default null, GEBURTSORT text default null, FAMILIENSTAND text default null, EINTRITTSDATUM timestamp default null, AUSTRITTSDATUM timestamp default null, Status int default null, AbteilungsID int default null, BenutzerID int default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into TBL_PERSONAL (Personalnummer, Mitgliedsnummer, Anrede, Vorname, Nachname, Geschlecht, Geburtsdatum, Geburtsort, Familienstand, Eintrittsdatum, Austrittsdatum, Status, AbteilungsID)
    values ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13) returning ID into v_id;
  perform hudiv_addPersonalHistorie(v_id, 'I', null, null, $1, $14);
  return v_id;
end $$;
create function hudiv_deletePersonalSave(PersonalID int default null, BenutzerID int default null) returns void language plpgsql as $$
begin
  delete from pTBL_PERSONAL_DATEN d where d.PersonalID = $1;
  delete from pTBL_PERSONAL_GRUPPEN g where g.PersonalID = $1;
  delete from pTBL_PERSONAL_QUALIFIKATIONEN q where q.PersonalID = $1;
  delete from pTBL_PERSONAL_LEHRGAENGE l where l.PersonalID = $1;
  delete from pTBL_PERSONAL_DIENSTGRADE d where d.PersonalID = $1;
  delete from pTBL_PERSONAL_FUNKTIONEN f where f.PersonalID = $1;
  delete from pTBL_PERSONAL_DIENSTZEIT d where d.PersonalID = $1;
  delete from pTBL_PERSONAL_DOKUMENTE d where d.PersonalID = $1;
  update TBL_BENUTZER b set PersonalID = null where b.PersonalID = $1;
  delete from TBL_PERSONAL where ID = $1;
  perform hudiv_addPersonalHistorie($1, 'D', null, null, null, $2);
end $$;
create function hudiv_addPersonal_Historie(PersonalID int default null, Wert text default null, Feldname text default null, OldValue text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_addPersonalHistorie($1, 'I', $3, $4, $2, $5) $$;
create function hudiv_updatePersonal_Historie(PersonalID int default null, Wert text default null, Feldname text default null, OldValue text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_addPersonalHistorie($1, 'U', $3, $4, $2, $5) $$;
create function hudiv_deletePersonal_Historie(PersonalID int default null, Wert text default null, Feldname text default null, OldValue text default null, BenutzerID int default null) returns void language sql as $$ select hudiv_addPersonalHistorie($1, 'D', $3, $4, $2, $5) $$;
create function hudiv_addPersonalStatus(StatusBezeichnung text default null) returns int language sql as $$ insert into pTBL_STATUS (Status) values ($1) returning ID $$;
create function hudiv_addPersonal_toGruppe(PersonalID int default null, GruppenID int default null, BenutzerID int default null) returns void language sql as $$
insert into pTBL_PERSONAL_GRUPPEN (PersonalID, GruppenID) values ($1, $2) on conflict do nothing $$;
create function hudiv_removePersonal_fromGruppe(PersonalID int default null, GruppenID int default null, BenutzerID int default null) returns void language sql as $$
delete from pTBL_PERSONAL_GRUPPEN g where g.PersonalID = $1 and g.GruppenID = $2 $$;
create function hudiv_addPersonalgruppe(Bezeichnung text default null, ParentID int default null) returns int language sql as $$ insert into pTBL_PERSONALGRUPPEN (Bezeichnung, ParentID) values ($1, $2) returning ID $$;
create function hudiv_addQualifikation_Personal(QualifikationID int default null, PersonalID int default null, ErworbenAm timestamp default null, ErneuertAm timestamp default null, BenutzerID int default null) returns int language sql as $$
insert into pTBL_PERSONAL_QUALIFIKATIONEN (QualifikationsID, PersonalID, ErworbenAm, ErneuertAm, Ablaufdatum)
values ($1, $2, $3, $4, fn_addMinutesBasis30((select Gueltigkeit from pTBL_QUALIFIKATIONEN where ID = $1), coalesce($4, $3))) returning ID $$;
create function hudiv_updateQualifikation_Personal_ErworbenAm(QualifikationID int default null, PersonalID int default null, ErworbenAm timestamp default null, BenutzerID int default null) returns void language sql as $$
update pTBL_PERSONAL_QUALIFIKATIONEN q set ErworbenAm = $3, Ablaufdatum = fn_addMinutesBasis30((select Gueltigkeit from pTBL_QUALIFIKATIONEN where ID = $1), coalesce(q.ErneuertAm, $3)) where q.QualifikationsID = $1 and q.PersonalID = $2 $$;
create function hudiv_updateQualifikation_Personal_ErneuertAm(QualifikationID int default null, PersonalID int default null, ErneuertAm timestamp default null, BenutzerID int default null) returns void language sql as $$
update pTBL_PERSONAL_QUALIFIKATIONEN q set ErneuertAm = $3, Ablaufdatum = fn_addMinutesBasis30((select Gueltigkeit from pTBL_QUALIFIKATIONEN where ID = $1), coalesce($3, q.ErworbenAm)) where q.QualifikationsID = $1 and q.PersonalID = $2 $$;
create function hudiv_updateQualifikation_Personal_Ablaufdatum(QualifikationID int default null, PersonalID int default null, Ablaufdatum timestamp default null, BenutzerID int default null) returns void language sql as $$
update pTBL_PERSONAL_QUALIFIKATIONEN q set Ablaufdatum = $3 where q.QualifikationsID = $1 and q.PersonalID = $2 $$;
create function hudiv_deletePersonal_Qualifikation(PersonalID int default null, QualifikationsID int default null, BenutzerID int default null) returns void language sql as $$
delete from pTBL_PERSONAL_QUALIFIKATIONEN q where q.PersonalID = $1 and q.QualifikationsID = $2 $$;
create function hudiv_addFunktion(FUNKTIONSBEZEICHNUNG text default null, BEZEICHNUNG_M text default null, BEZEICHNUNG_F text default null, BESCHREIBUNG text default null, DienstgradGruppenID int default null, MINRANGHOEHE int default null) returns int language sql as $$
insert into pTBL_FUNKTIONEN (Funktionsbezeichnung, Bezeichnung_m, Bezeichnung_f, Beschreibung, DienstgradGruppenID, MinRanghoehe) values ($1, $2, $3, $4, $5, $6) returning ID $$;
create function hudiv_addDienstgrad(DienstgradgruppenID int default null, BEZEICHNUNG_M text default null, BEZEICHNUNG_F text default null, Ranghoehe int default null) returns int language sql as $$
insert into pTBL_DIENSTGRADE (DienstgradGruppenID, Bezeichnung_M, Bezeichnung_F, Ranghoehe) values ($1, $2, $3, $4) returning ID $$;
create function hudiv_addPersonal_Bild(PersonalID int default null, Daten bytea default null, Thumbdaten bytea default null) returns void language sql as $$ update TBL_PERSONAL set Bild = $2, ThumbDaten = $3 where ID = $1 $$;
create function hudiv_addPersonal_Dokument(PersonalID int default null, Name text default null, Beschreibung text default null, DokumentengruppenID int default null, Daten bytea default null, Groesse text default null, Thumbdaten bytea default null, BenutzerID int default null, PFAD text default null) returns int language plpgsql as $$
declare v_id int;
begin
  insert into pTBL_DOKUMENTE (DokumentengruppenID, Name, Beschreibung, Daten, Referenz, Groesse, Thumbdaten) values ($4, $2, $3, $5, $9, $6, $7) returning ID into v_id;
  insert into pTBL_PERSONAL_DOKUMENTE (PersonalID, DokumentenID) values ($1, v_id);
  perform hudiv_addPersonalHistorie($1, 'I', 'Dokument', null, $2, $8);
  return v_id;
end $$;
create function hudiv_addPersonal_Dokument_REF(PersonalID int default null, Name text default null, Beschreibung text default null, DokumentengruppenID int default null, PFAD text default null, Thumbdaten bytea default null, BenutzerID int default null) returns int language sql as $$ select hudiv_addPersonal_Dokument($1, $2, $3, $4, null, 'REF', $6, $7, $5) $$;
create function hudiv_deletePersonal_Dokument(PersonalID int default null, DokumentID int default null, BenutzerID int default null) returns void language plpgsql as $$
declare n text := (select d.Name from pTBL_DOKUMENTE d where d.ID = $2);
begin
  delete from pTBL_PERSONAL_DOKUMENTE d where d.PersonalID = $1 and d.DokumentenID = $2;
  delete from pTBL_DOKUMENTE d where d.ID = $2 and not exists (select 1 from pTBL_PERSONAL_DOKUMENTE x where x.DokumentenID = d.ID);
  perform hudiv_addPersonalHistorie($1, 'D', 'Dokument', n, null, $3);
end $$;
