-- Seed: the terminal makers and models a terminal is registered with (Terminal/Create and
-- Quick/RegisterSportbook pick them from lists; no page of the program adds them).
set search_path = dbo, pg_catalog, public;
insert into dbo."BanTerminalMakers" ("Name", "Status") values ('Genérico', 1);
insert into dbo."BanTerminalModels" ("Name", "Status", "TerminalMakerId")
  select m, 1, (select "Id" from dbo."BanTerminalMakers" where "Name" = 'Genérico') from unnest(array['POS', 'PC']) m;
