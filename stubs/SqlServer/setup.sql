-- Stand-in for SQL Server: what PostgreSQL needs to answer the T-SQL that stubs/SqlServer hands on.
-- start.sh loads it once into a new database, before the schema (046_ZenraVoDatabase/sql).
create extension if not exists citext;
create schema if not exists dbo;
do $$ begin
  execute format('alter database %I set search_path = dbo, public', current_database());
  execute format('alter database %I set datestyle = ''ISO, DMY''', current_database());
end $$;
set search_path = dbo, public;

-- bit columns are boolean: they take 0/1 on INSERT/UPDATE and compare with 0/1, as SQL Server's bit does.
update pg_cast set castcontext = 'a' where castsource = 'integer'::regtype and casttarget = 'boolean'::regtype;
update pg_cast set castcontext = 'a' where castsource = 'boolean'::regtype and casttarget = 'integer'::regtype;
create function tsql_bool_eq(boolean, integer) returns boolean language sql immutable as 'select $1 = ($2 <> 0)';
create function tsql_bool_ne(boolean, integer) returns boolean language sql immutable as 'select $1 <> ($2 <> 0)';
create function tsql_int_eq(integer, boolean) returns boolean language sql immutable as 'select ($1 <> 0) = $2';
create function tsql_int_ne(integer, boolean) returns boolean language sql immutable as 'select ($1 <> 0) <> $2';
create operator = (leftarg = boolean, rightarg = integer, function = tsql_bool_eq);
create operator <> (leftarg = boolean, rightarg = integer, function = tsql_bool_ne);
create operator = (leftarg = integer, rightarg = boolean, function = tsql_int_eq);
create operator <> (leftarg = integer, rightarg = boolean, function = tsql_int_ne);

-- An int compared with a string compares the string's number.
create function tsql_int_text_eq(integer, text) returns boolean language sql immutable as 'select $1 = $2::integer';
create function tsql_int_text_ne(integer, text) returns boolean language sql immutable as 'select $1 <> $2::integer';
create function tsql_text_int_eq(text, integer) returns boolean language sql immutable as 'select $1::integer = $2';
create function tsql_text_int_ne(text, integer) returns boolean language sql immutable as 'select $1::integer <> $2';
create operator = (leftarg = integer, rightarg = text, function = tsql_int_text_eq);
create operator <> (leftarg = integer, rightarg = text, function = tsql_int_text_ne);
create operator = (leftarg = text, rightarg = integer, function = tsql_text_int_eq);
create operator <> (leftarg = text, rightarg = integer, function = tsql_text_int_ne);

-- + joins strings; datetime + n / - n adds days; LIKE on numbers compares their text.
create operator + (leftarg = text, rightarg = text, function = textcat);
create function tsql_add_days(timestamp, double precision) returns timestamp language sql immutable as 'select $1 + $2 * interval ''1 day''';
create function tsql_sub_days(timestamp, double precision) returns timestamp language sql immutable as 'select $1 - $2 * interval ''1 day''';
create operator + (leftarg = timestamp, rightarg = double precision, function = tsql_add_days);
create operator - (leftarg = timestamp, rightarg = double precision, function = tsql_sub_days);
create function tsql_like(numeric, text) returns boolean language sql immutable as 'select $1::text like $2';
create operator ~~ (leftarg = numeric, rightarg = text, function = tsql_like);
create function tsql_like(integer, text) returns boolean language sql immutable as 'select $1::text like $2';
create operator ~~ (leftarg = integer, rightarg = text, function = tsql_like);

-- Functions under their T-SQL names.
create function isnull(anycompatible, anycompatible) returns anycompatible language sql immutable as 'select coalesce($1, $2)';
create function getdate() returns timestamp language sql stable as 'select statement_timestamp()::timestamp';
create function sysdatetime() returns timestamp language sql stable as 'select statement_timestamp()::timestamp';
create function getutcdate() returns timestamp language sql stable as 'select statement_timestamp() at time zone ''UTC''';
create function newid() returns uuid language sql volatile as 'select gen_random_uuid()';
create function len(text) returns integer language sql immutable as 'select length(rtrim($1))';
create function len(numeric) returns integer language sql immutable as 'select length($1::text)';
create function datalength(text) returns integer language sql immutable as 'select 2 * length($1)';
create function datalength(bytea) returns integer language sql immutable as 'select octet_length($1)';
create function space(integer) returns text language sql immutable as 'select repeat('' '', $1)';
create function replicate(text, integer) returns text language sql immutable as 'select repeat($1, $2)';
create function charindex(text, text, integer default 1) returns integer language sql immutable as
  'select case when strpos(lower(substr($2, greatest($3, 1))), lower($1)) = 0 then 0 else strpos(lower(substr($2, greatest($3, 1))), lower($1)) + greatest($3, 1) - 1 end';
create function str(x double precision, n integer default 10, d integer default 0) returns text language sql immutable as
  'select case when length(s) > n then repeat(''*'', n) else lpad(s, n) end from (select round(x::numeric, d)::text as s) q';
create function str(x boolean, n integer default 10, d integer default 0) returns text language sql immutable as 'select str(x::int, n, d)';
create function round(double precision, integer) returns double precision language sql immutable as 'select round($1::numeric, $2)::double precision';
create function isnumeric(text) returns integer language sql immutable as
  $$select case when $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' then 1 else 0 end$$;
create function year(timestamp) returns integer language sql immutable as 'select extract(year from $1)::int';
create function month(timestamp) returns integer language sql immutable as 'select extract(month from $1)::int';
create function day(timestamp) returns integer language sql immutable as 'select extract(day from $1)::int';

-- DATEADD/DATEDIFF/DATEPART/DATENAME: the stand-in passes the date part as a string.
create function tsql_part(text) returns text language sql immutable as $$
  select case lower($1) when 'yy' then 'year' when 'yyyy' then 'year' when 'qq' then 'quarter' when 'q' then 'quarter'
    when 'mm' then 'month' when 'm' then 'month' when 'dy' then 'dayofyear' when 'y' then 'dayofyear' when 'dd' then 'day'
    when 'd' then 'day' when 'wk' then 'week' when 'ww' then 'week' when 'dw' then 'weekday' when 'w' then 'weekday'
    when 'hh' then 'hour' when 'mi' then 'minute' when 'n' then 'minute' when 'ss' then 'second' when 's' then 'second'
    when 'ms' then 'millisecond' when 'isowk' then 'iso_week' when 'isoww' then 'iso_week' else lower($1) end$$;
create function dateadd(p text, n double precision, d timestamp) returns timestamp language sql immutable as $$
  select case tsql_part(p)
    when 'year' then d + make_interval(years => trunc(n)::int)
    when 'quarter' then d + make_interval(months => 3 * trunc(n)::int)
    when 'month' then d + make_interval(months => trunc(n)::int)
    when 'week' then d + make_interval(weeks => trunc(n)::int)
    when 'hour' then d + make_interval(hours => trunc(n)::int)
    when 'minute' then d + make_interval(mins => trunc(n)::int)
    when 'second' then d + make_interval(secs => trunc(n))
    when 'millisecond' then d + trunc(n) * interval '1 millisecond'
    else d + make_interval(days => trunc(n)::int) end$$;
create function dateadd(p text, n double precision, d date) returns date language sql immutable as 'select dateadd(p, n, d::timestamp)::date';
create function datediff(p text, a timestamp, b timestamp) returns integer language sql immutable as $$
  select case tsql_part(p)
    when 'year' then extract(year from b)::int - extract(year from a)::int
    when 'quarter' then (extract(year from b)::int * 4 + extract(quarter from b)::int) - (extract(year from a)::int * 4 + extract(quarter from a)::int)
    when 'month' then (extract(year from b)::int * 12 + extract(month from b)::int) - (extract(year from a)::int * 12 + extract(month from a)::int)
    when 'week' then ((b::date - extract(dow from b)::int) - (a::date - extract(dow from a)::int)) / 7
    when 'hour' then ((extract(epoch from date_trunc('hour', b)) - extract(epoch from date_trunc('hour', a))) / 3600)::int
    when 'minute' then ((extract(epoch from date_trunc('minute', b)) - extract(epoch from date_trunc('minute', a))) / 60)::int
    when 'second' then (extract(epoch from date_trunc('second', b)) - extract(epoch from date_trunc('second', a)))::int
    when 'millisecond' then ((extract(epoch from b) - extract(epoch from a)) * 1000)::int
    else b::date - a::date end$$;
create function datepart(p text, d timestamp) returns integer language sql immutable as $$
  select (case tsql_part(p)
    when 'year' then extract(year from d) when 'quarter' then extract(quarter from d) when 'month' then extract(month from d)
    when 'dayofyear' then extract(doy from d) when 'day' then extract(day from d)
    when 'week' then (extract(doy from d)::int + extract(dow from date_trunc('year', d))::int - 1) / 7 + 1
    when 'weekday' then extract(dow from d) + 1
    when 'hour' then extract(hour from d) when 'minute' then extract(minute from d)
    when 'second' then floor(extract(second from d)) when 'millisecond' then floor(extract(milliseconds from d))::int % 1000
    when 'iso_week' then extract(week from d) end)::int$$;
create function datename(p text, d timestamp) returns text language sql immutable as $$
  select case tsql_part(p) when 'month' then to_char(d, 'FMMonth') when 'weekday' then to_char(d, 'FMDay')
    else datepart(p, d)::text end$$;

-- CONVERT(varchar, x, style): the date styles SQL Server knows; other values keep their text.
create function tsql_convert(d timestamp, style integer) returns text language sql immutable as $$
  select case style
    when 1 then to_char(d, 'MM/DD/YY') when 101 then to_char(d, 'MM/DD/YYYY')
    when 2 then to_char(d, 'YY.MM.DD') when 102 then to_char(d, 'YYYY.MM.DD')
    when 3 then to_char(d, 'DD/MM/YY') when 103 then to_char(d, 'DD/MM/YYYY')
    when 4 then to_char(d, 'DD.MM.YY') when 104 then to_char(d, 'DD.MM.YYYY')
    when 5 then to_char(d, 'DD-MM-YY') when 105 then to_char(d, 'DD-MM-YYYY')
    when 6 then to_char(d, 'DD Mon YY') when 106 then to_char(d, 'DD Mon YYYY')
    when 8 then to_char(d, 'HH24:MI:SS') when 108 then to_char(d, 'HH24:MI:SS')
    when 10 then to_char(d, 'MM-DD-YY') when 110 then to_char(d, 'MM-DD-YYYY')
    when 11 then to_char(d, 'YY/MM/DD') when 111 then to_char(d, 'YYYY/MM/DD')
    when 12 then to_char(d, 'YYMMDD') when 112 then to_char(d, 'YYYYMMDD')
    when 114 then to_char(d, 'HH24:MI:SS:MS')
    when 20 then to_char(d, 'YYYY-MM-DD HH24:MI:SS') when 120 then to_char(d, 'YYYY-MM-DD HH24:MI:SS')
    when 21 then to_char(d, 'YYYY-MM-DD HH24:MI:SS.MS') when 121 then to_char(d, 'YYYY-MM-DD HH24:MI:SS.MS')
    when 23 then to_char(d, 'YYYY-MM-DD') when 126 then to_char(d, 'YYYY-MM-DD"T"HH24:MI:SS.MS')
    else to_char(d, 'Mon DD YYYY HH12:MIAM') end$$;
create function tsql_convert(x text, style integer) returns text language sql immutable as 'select $1';
create function tsql_convert(x numeric, style integer) returns text language sql immutable as 'select $1::text';
create function tsql_convert(x double precision, style integer) returns text language sql immutable as 'select $1::text';

-- CONVERT(datetime, x) and CAST(x AS datetime): SQL Server reads '  5.  3.  2025' as a date, so the blanks
-- around date separators go before PostgreSQL reads the text (with DateStyle DMY).
create function tsql_datetime(text) returns text language sql immutable as $$select trim(regexp_replace($1, '\s*([./-])\s*', '\1', 'g'))$$;
create function tsql_datetime(timestamp) returns timestamp language sql immutable as 'select $1';
create function tsql_datetime(timestamptz) returns timestamptz language sql immutable as 'select $1';
create function tsql_datetime(date) returns date language sql immutable as 'select $1';

-- IDENT_CURRENT('table'): the last value of the table's identity (serial) sequence.
create function ident_current(t text) returns numeric language plpgsql stable as $$
declare seq text; v numeric;
begin
  select pg_get_serial_sequence(c.oid::regclass::text, a.attname) into seq
    from pg_class c join pg_namespace n on n.oid = c.relnamespace join pg_attribute a on a.attrelid = c.oid
   where c.relname = lower(regexp_replace(t, '^\[?dbo\]?\.|[\[\]]', '', 'gi')) and n.nspname in ('dbo', 'public')
     and a.attnum > 0 and not a.attisdropped and pg_get_serial_sequence(c.oid::regclass::text, a.attname) is not null
   order by n.nspname = 'dbo' desc limit 1;
  if seq is null then return null; end if;
  execute 'select last_value from ' || seq into v;
  return v;
end$$;

-- The catalog views the program reads.
create view sysobjects as
  select c.oid::bigint::int as id, c.relname::citext as name,
         (case c.relkind when 'v' then 'V' when 'S' then 'SO' else 'U' end)::citext as xtype,
         (case c.relkind when 'v' then 'V' when 'S' then 'SO' else 'U' end)::citext as type, 1 as uid, 0 as parent_obj
    from pg_class c join pg_namespace n on n.oid = c.relnamespace
   where n.nspname in ('dbo', 'public') and c.relkind in ('r', 'v', 'p', 'm', 'S')
  union all
  select p.oid::bigint::int, p.proname::citext, (case when p.proname ilike 'fn%' then 'FN' else 'P' end)::citext,
         (case when p.proname ilike 'fn%' then 'FN' else 'P' end)::citext, 1, 0
    from pg_proc p join pg_namespace n on n.oid = p.pronamespace where n.nspname = 'dbo';
create view syscolumns as
  select a.attrelid::bigint::int as id, a.attname::citext as name, a.attnum::int as colid, a.attnum::int as colorder,
         (not a.attnotnull)::int as isnullable,
         (case a.atttypid::regtype::text when 'integer' then 56 when 'smallint' then 52 when 'bigint' then 127 when 'boolean' then 104
            when 'timestamp without time zone' then 61 when 'numeric' then 106 when 'double precision' then 62 when 'real' then 59
            when 'uuid' then 36 when 'bytea' then 165 when 'date' then 40 else 231 end) as xtype,
         (case when a.atttypmod > 4 and a.atttypid::regtype::text like 'character%' then (a.atttypmod - 4) * 2 else a.attlen end)::int as length
    from pg_attribute a join pg_class c on c.oid = a.attrelid join pg_namespace n on n.oid = c.relnamespace
   where a.attnum > 0 and not a.attisdropped and n.nspname in ('dbo', 'public') and c.relkind in ('r', 'v', 'p', 'm');
create view sysprocesses as
  select pid as spid, datid::bigint::int as dbid, coalesce(client_hostname, host(client_addr), '')::citext as hostname,
         coalesce(application_name, '')::citext as program_name, usename::citext as loginame, coalesce(state, '')::citext as status
    from pg_stat_activity where backend_type = 'client backend';
create view sysdatabases as select oid::bigint::int as dbid, datname::citext as name from pg_database;
create view information_schema_tables as
  select table_catalog::citext as table_catalog, table_schema::citext as table_schema, table_name::citext as table_name,
         table_type::citext as table_type
    from information_schema.tables where table_schema in ('dbo', 'public');
create view information_schema_columns as
  select table_catalog::citext as table_catalog, table_schema::citext as table_schema, table_name::citext as table_name,
         column_name::citext as column_name, ordinal_position::int as ordinal_position, column_default::text as column_default,
         is_nullable::citext as is_nullable, data_type::citext as data_type, character_maximum_length::int as character_maximum_length
    from information_schema.columns where table_schema in ('dbo', 'public');

-- EXEC sp_fkeys 'table': the foreign keys that point at the table.
create function sp_fkeys(p_table text) returns table (PKTABLE_QUALIFIER text, PKTABLE_OWNER text, PKTABLE_NAME text,
    PKCOLUMN_NAME text, FKTABLE_QUALIFIER text, FKTABLE_OWNER text, FKTABLE_NAME text, FKCOLUMN_NAME text, KEY_SEQ smallint,
    UPDATE_RULE smallint, DELETE_RULE smallint, FK_NAME text, PK_NAME text, DEFERRABILITY smallint) language sql stable as $$
  select current_database()::text, 'dbo', pc.relname::text, pa.attname::text, current_database()::text, 'dbo', fc.relname::text,
         fa.attname::text, k.n::smallint, (case con.confupdtype when 'c' then 0 else 1 end)::smallint,
         (case con.confdeltype when 'c' then 0 else 1 end)::smallint, con.conname::text, null::text, 7::smallint
    from pg_constraint con join pg_class pc on pc.oid = con.confrelid join pg_class fc on fc.oid = con.conrelid
         cross join lateral unnest(con.confkey, con.conkey) with ordinality k(pk, fk, n)
         join pg_attribute pa on pa.attrelid = con.confrelid and pa.attnum = k.pk
         join pg_attribute fa on fa.attrelid = con.conrelid and fa.attnum = k.fk
   where con.contype = 'f' and pc.relname = lower(regexp_replace(p_table, '^\[?dbo\]?\.|[\[\]]', '', 'gi'))$$;
