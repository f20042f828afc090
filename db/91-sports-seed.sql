-- Seed: the fixed sports lists the program reads but has no page to edit: bet type periods (the
-- whole game, its halves and quarters; Frequency = parts the game is split into, PeriodIndex = which
-- part, the last part of each split takes the extra time) and goal types (what a sport scores).
set search_path = dbo, pg_catalog, public;
insert into dbo."BanBetTypePeriods" ("Name", "Frequency", "PeriodIndex", "IncludeExtraPeriod", "Status") values
  ('Juego', 1, 1, true, 1),
  ('1ra Mitad', 2, 1, false, 1), ('2da Mitad', 2, 2, true, 1),
  ('1er Cuarto', 4, 1, false, 1), ('2do Cuarto', 4, 2, false, 1), ('3er Cuarto', 4, 3, false, 1), ('4to Cuarto', 4, 4, true, 1);
insert into dbo."BanGoalsTypes" ("Name", "Status") values ('Puntos', 1), ('Carreras', 1), ('Goles', 1);
