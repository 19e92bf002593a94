-- ZenraVo views: one row per stock holding of an item, at a location (S) or with a person (P), or one without either
set search_path = dbo, public;
create view v_inventar as
select i.ID, i.AbteilungsID as AbteilungsId, i.WarengruppenID as WarengruppenId, i.KostenstellenID as KostenstellenId, i.Status, s.StandortID, 'S'::citext as StandortTyp, s.Menge
from TBL_INVENTAR i join TBL_INVENTAR_STANDORTE s on s.InventarID = i.ID
union all
select i.ID, i.AbteilungsID, i.WarengruppenID, i.KostenstellenID, i.Status, p.PersonalID, 'P'::citext, p.Menge
from TBL_INVENTAR i join TBL_INVENTAR_PERSONAL p on p.InventarID = i.ID
union all
select i.ID, i.AbteilungsID, i.WarengruppenID, i.KostenstellenID, i.Status, null, null, 0
from TBL_INVENTAR i where not exists (select 1 from TBL_INVENTAR_STANDORTE s where s.InventarID = i.ID) and not exists (select 1 from TBL_INVENTAR_PERSONAL p where p.InventarID = i.ID);
