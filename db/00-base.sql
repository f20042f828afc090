-- Base of the database the SQL Server stand-in (stubs/SqlServer) serves: schema dbo, the
-- extensions, and the few operators, casts and functions that give PostgreSQL the T-SQL meanings
-- the program's SQL relies on. db/README.md has the conventions.
create extension if not exists citext;
create extension if not exists pgcrypto;
create schema if not exists dbo;
-- dbo comes before pg_catalog so that the count/sum aggregates below win over the built-in ones.
do $$ begin execute format('alter database %I set search_path = dbo, pg_catalog, public', current_database()); end $$;
set search_path = dbo, pg_catalog, public;

-- tinyint: numeric(3,0), which the stand-in sends back as TDS tinyint (System.Byte); its type
-- modifier survives UNION ALL and CASE, so EF's Include queries keep the type too.
create domain dbo.tinyint as numeric(3,0) check (value between 0 and 255);

-- bit compared with and assigned from 0/1.
create function dbo.bool_eq_int(boolean, integer) returns boolean language sql immutable as 'select $1 = ($2 <> 0)';
create function dbo.bool_ne_int(boolean, integer) returns boolean language sql immutable as 'select $1 <> ($2 <> 0)';
create function dbo.int_eq_bool(integer, boolean) returns boolean language sql immutable as 'select ($1 <> 0) = $2';
create function dbo.int_ne_bool(integer, boolean) returns boolean language sql immutable as 'select ($1 <> 0) <> $2';
create operator dbo.= (leftarg = boolean, rightarg = integer, function = dbo.bool_eq_int);
create operator dbo.<> (leftarg = boolean, rightarg = integer, function = dbo.bool_ne_int);
create operator dbo.= (leftarg = integer, rightarg = boolean, function = dbo.int_eq_bool);
create operator dbo.<> (leftarg = integer, rightarg = boolean, function = dbo.int_ne_bool);
update pg_cast set castcontext = 'a' where castsource = 'integer'::regtype and casttarget = 'boolean'::regtype;

-- String concatenation with +.
create function dbo.text_plus(text, text) returns text language sql immutable strict as 'select $1 || $2';
create operator dbo.+ (leftarg = text, rightarg = text, function = dbo.text_plus);

-- COUNT and SUM of int give int in SQL Server (EF4 materializes Int32).
create function dbo.int8_to_int4(bigint) returns integer language sql immutable strict as 'select $1::integer';
create aggregate dbo.count(*) (sfunc = int8inc, stype = bigint, finalfunc = dbo.int8_to_int4, initcond = '0');
create aggregate dbo.count("any") (sfunc = int8inc_any, stype = bigint, finalfunc = dbo.int8_to_int4, initcond = '0');
create aggregate dbo.sum(integer) (sfunc = int4_sum, stype = bigint, finalfunc = dbo.int8_to_int4);
create aggregate dbo.sum(smallint) (sfunc = int2_sum, stype = bigint, finalfunc = dbo.int8_to_int4);

-- T-SQL functions (the stand-in turns the date-part word of DATEPART/DATEADD/DATEDIFF into a string).
create function dbo.getdate() returns timestamp language sql stable as 'select localtimestamp';
create function dbo.sysdatetime() returns timestamp language sql stable as 'select localtimestamp';
create function dbo.getutcdate() returns timestamp language sql stable as $$select now() at time zone 'utc'$$;
create function dbo.charindex(text, text) returns integer language sql immutable as 'select strpos(lower($2), lower($1))';
create function dbo.len(text) returns integer language sql immutable as 'select length(rtrim($1))';
create function dbo.part_name(p text) returns text language sql immutable as $$
  select case lower(p) when 'yy' then 'year' when 'yyyy' then 'year' when 'mm' then 'month' when 'm' then 'month'
    when 'dd' then 'day' when 'd' then 'day' when 'hh' then 'hour' when 'mi' then 'minute' when 'n' then 'minute'
    when 'ss' then 'second' when 's' then 'second' when 'ms' then 'milliseconds' when 'millisecond' then 'milliseconds'
    when 'dw' then 'dow' when 'weekday' then 'dow' when 'dy' then 'doy' when 'dayofyear' then 'doy'
    when 'wk' then 'week' when 'ww' then 'week' when 'qq' then 'quarter' when 'q' then 'quarter' else lower(p) end $$;
create function dbo.datepart(p text, d timestamp) returns integer language sql immutable as $$
  select case dbo.part_name(p) when 'dow' then extract(dow from d)::int + 1
    when 'milliseconds' then extract(milliseconds from d)::int % 1000 else date_part(dbo.part_name(p), d)::int end $$;
create function dbo.dateadd(p text, n double precision, d timestamp) returns timestamp language sql immutable as $$
  select d + n * ('1 ' || case dbo.part_name(p) when 'quarter' then 'month' else dbo.part_name(p) end)::interval
           * case dbo.part_name(p) when 'quarter' then 3 else 1 end $$;
create function dbo.datediff(p text, a timestamp, b timestamp) returns integer language sql immutable as $$
  select case dbo.part_name(p)
    when 'year' then extract(year from b)::int - extract(year from a)::int
    when 'quarter' then (extract(year from b)::int * 4 + extract(quarter from b)::int) - (extract(year from a)::int * 4 + extract(quarter from a)::int)
    when 'month' then (extract(year from b)::int * 12 + extract(month from b)::int) - (extract(year from a)::int * 12 + extract(month from a)::int)
    when 'day' then b::date - a::date
    when 'week' then ((b::date - extract(dow from b)::int) - (a::date - extract(dow from a)::int)) / 7
    when 'hour' then floor(extract(epoch from date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::int
    when 'minute' then floor(extract(epoch from date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
    when 'second' then floor(extract(epoch from date_trunc('second', b) - date_trunc('second', a)))::int
    else floor(extract(epoch from b - a) * 1000)::int end $$;
create function dbo.year(timestamp) returns integer language sql immutable as 'select extract(year from $1)::int';
create function dbo.month(timestamp) returns integer language sql immutable as 'select extract(month from $1)::int';
create function dbo.day(timestamp) returns integer language sql immutable as 'select extract(day from $1)::int';
create function dbo.newid() returns uuid language sql volatile as 'select gen_random_uuid()';
