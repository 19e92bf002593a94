-- 019 TelleNo (Dateisuche): the full-text catalogue dbKatalog over the document tables, as the search reads it:
-- CONTAINS(a.*, '...') on TBL_DOKUMENTE / pTBL_DOKUMENTE and FULLTEXTCATALOGPROPERTY('dbKatalog', 'ItemCount').
set search_path = dbo, public;

-- the full-text type column of the documents: the file extension of the name (".pdf")
alter table TBL_DOKUMENTE add column if not exists DateiTyp citext generated always as (lower(substring(Name::text from '(\.[^.\\/]*)$'))) stored;
alter table pTBL_DOKUMENTE add column if not exists DateiTyp citext generated always as (lower(substring(Name::text from '(\.[^.\\/]*)$'))) stored;

-- the catalogue: its indexed items are the rows of both document tables
create schema if not exists sys;
create view sys.fulltext_catalogs as select 5 as fulltext_catalog_id, 'dbKatalog'::citext as name, true as is_default;
create function fulltextcatalogproperty(catalog_name text, property text) returns int language sql stable as $$
select case when lower($1) = 'dbkatalog' and lower($2) = 'itemcount'
  then ((select count(*) from TBL_DOKUMENTE) + (select count(*) from pTBL_DOKUMENTE))::int end $$;

-- the words of a document as the index holds them: name, description and the content of plain-text files
create function tsql_fulltext_words(doc jsonb) returns text language plpgsql immutable as $$
declare content text := '';
begin
  begin
    content := convert_from(decode(substr(doc->>'daten', 3), 'hex'), 'UTF8');
  exception when others then content := '';
  end;
  return ' ' || array_to_string(regexp_split_to_array(lower(concat_ws(' ', doc->>'name', doc->>'beschreibung', content)), '[^[:alnum:]_]+'), ' ') || ' ';
end $$;

-- CONTAINS(row, condition): quoted terms or words, "term*" a prefix of each word, joined by AND, AND NOT, OR
-- (AND before OR); a term of several words matches them in a row.
create function contains(doc anyelement, condition text) returns boolean language plpgsql stable as $$
declare
  words text := tsql_fulltext_words(to_jsonb(doc));
  tok text[]; op text := null; term text; pattern text; val boolean; any_or boolean := false; cur boolean := null;
begin
  if coalesce(trim(condition), '') = '' then raise exception 'Null or empty full-text predicate.'; end if;
  for tok in select regexp_matches(condition, '"([^"]*)"|(\S+)', 'g') loop
    term := coalesce(tok[1], tok[2]);
    if tok[1] is null and upper(term) in ('AND', 'OR', 'NOT', '&', '|', '&!') then
      op := case when upper(term) = 'NOT' and op = 'AND' then 'AND NOT' when term = '&' then 'AND' when term = '|' then 'OR'
                 when term = '&!' then 'AND NOT' else upper(term) end;
      continue;
    end if;
    select string_agg(w || case when right(term, 1) = '*' then '[^ ]*' else '' end, ' ')
      into pattern from unnest(regexp_split_to_array(lower(term), '[^[:alnum:]_]+')) w where w <> '';
    val := pattern is not null and words ~ (' ' || pattern || ' ');
    if cur is null then cur := val;
    elsif op = 'OR' then any_or := any_or or cur; cur := val;
    elsif op = 'AND NOT' then cur := cur and not val;
    else cur := cur and val;
    end if;
    op := null;
  end loop;
  return any_or or coalesce(cur, false);
end $$;
