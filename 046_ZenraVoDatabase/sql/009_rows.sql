-- ZenraVo rows the program needs to start
set search_path = dbo, public;
insert into TBL_SPRACHEN (ID, Name) overriding system value values (1, 'Deutsch');
do $$ begin perform setval(pg_get_serial_sequence('dbo.tbl_sprachen', 'id'), 1); end $$;
