-- The lottery stored procedures the program calls, written as PostgreSQL functions (conventions in
-- db/README.md: OUT return_value is the procedure's return status, a result set is the function's
-- table). Callers: ScrutinyController.Scrutiny (spLottoScrutiny, its fallback), LottoController.GetCensus
-- (spConsLottoCensusByNumber), LotteryProceduresTableAdapters.spOTPVerifyOTPTableAdapter (spOTPVerifyOTP).
set search_path = dbo, pg_catalog, public;

-- Grades the lottery tickets drawn on a date the way ScrutinyController.Scrutiny does: a winning matrix
-- from the date's results (first/second/third prize per lottery, Quiniela, P3G/Tripleta, Super Pale),
-- winning details get Status 2 and WinnerAmount from the prize column of their place, the other pending
-- details of lotteries with results get Status 3, and the bets get their status and winner amount.
-- Super Pale keys (two or four different lottery ids with results) are taken from the tickets
-- of the day instead of ~/CompatibleSuperPaleLotteries.txt, which only the web application can read.
-- Where the controller's SingleOrDefault would throw (repeated numbers in the matrix), the best place wins.
create function dbo."spLottoScrutiny"("scrutinyDate" text, out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare
  d date := "scrutinyDate"::date;
  r record; p1 text; p2 text; p3 text; q text; g text;
begin
  return_value := 0;
  if to_regclass('pg_temp.scrutiny_matrix') is not null then drop table pg_temp.scrutiny_matrix; end if;
  create temp table scrutiny_matrix (lotto text, numbers text, place integer);
  for r in select res."LottoId"::text as id, replace(res."Prizes"::text, ' ', '') as pz
           from dbo."LotResults" res where res."Date"::date = d and res."Status" = 1 loop
    p1 := substr(r.pz, 1, 2); p2 := substr(r.pz, 3, 2); p3 := substr(r.pz, 5, 2);
    q := r.id || ' ' || r.id; g := q || ' ' || r.id;
    insert into scrutiny_matrix values
      (r.id, p1, 1), (r.id, p2, 2), (r.id, p3, 3),
      (q, p1 || p2, 1), (q, p2 || p1, 1), (q, p1 || p3, 1), (q, p3 || p1, 1), (q, p3 || p2, 2), (q, p2 || p3, 2),
      (g, p1 || p2 || p3, 1), (g, p1 || p3 || p2, 1), (g, p2 || p1 || p3, 1), (g, p2 || p3 || p1, 1),
      (g, p3 || p1 || p2, 1), (g, p3 || p2 || p1, 1),
      (g, p3 || p2, 2), (g, p2 || p3, 2), (g, p1 || p3, 2), (g, p3 || p1, 2), (g, p2 || p1, 2), (g, p1 || p2, 2);
  end loop;
  -- No result for the date: the controller's transaction fails and changes nothing; so does this.
  if not exists (select 1 from scrutiny_matrix) then return; end if;

  -- Super Pale: the first prizes of the key's lottery ids take part, as in the controller.
  insert into scrutiny_matrix
  select k.key, n.numbers, 1
  from (select distinct det."LottoId"::text as key, string_to_array(det."LottoId"::text, ' ') as ids
        from dbo."LotBetDetails" det join dbo."LotBets" b on b."Id" = det."BetId"
        where b."DateDrawing" = d and det."Status" = 1) k
  cross join lateral (select array_agg((select m.numbers from scrutiny_matrix m
                                         where m.lotto = i and m.place = 1 limit 1) order by o) as w
                      from unnest(k.ids) with ordinality as u(i, o)) f
  cross join lateral (select unnest(case when cardinality(k.ids) = 2 then array[w[1] || w[2], w[2] || w[1]]
                                         else array[w[1] || w[2], w[3] || w[4], w[2] || w[1], w[4] || w[3]] end) as numbers) n
  where cardinality(k.ids) in (2, 4)
    and (select count(distinct i) from unnest(k.ids) i) = cardinality(k.ids)
    and array_position(f.w, null) is null
    and not exists (select 1 from scrutiny_matrix m where m.lotto = k.key);

  with det as (
    select det."Id", det."BetTypeId", det."Numbers"::text as numbers, det."LottoId"::text as lotto
    from dbo."LotBetDetails" det join dbo."LotBets" b on b."Id" = det."BetId"
    where b."DateDrawing" = d and det."Status" = 1
      and det."LottoId"::text in (select m.lotto from scrutiny_matrix m)),
  win as (
    select det."Id", det."BetTypeId",
      (select min(m.place) from scrutiny_matrix m where m.lotto = det.lotto and m.numbers = det.numbers) as place,
      -- Multiple cash (bet type 3): any ordered pair of its three numbers in the matrix pays the alternate prize.
      det."BetTypeId" = 3 and exists (select 1 from scrutiny_matrix m where m.lotto = det.lotto and m.numbers in (
        substr(det.numbers, 1, 2) || substr(det.numbers, 3, 2), substr(det.numbers, 3, 2) || substr(det.numbers, 1, 2),
        substr(det.numbers, 1, 2) || substr(det.numbers, 5, 2), substr(det.numbers, 5, 2) || substr(det.numbers, 1, 2),
        substr(det.numbers, 3, 2) || substr(det.numbers, 5, 2), substr(det.numbers, 5, 2) || substr(det.numbers, 3, 2))) as multiple
    from det)
  update dbo."LotBetDetails" t set "Status" = 2, "WinnerAmount" = t."Amount" * case
      when w.place is null then t."AmountAlterPrize"
      when w."BetTypeId" = 1 then case w.place when 1 then t."AmountFirst" when 2 then t."AmountSecond" else t."AmountThird" end
      when w.place = 1 then t."AmountPrize"
      else t."AmountAlterPrize" end
  from win w where t."Id" = w."Id" and (w.place is not null or w.multiple);

  update dbo."LotBetDetails" t set "Status" = 3
  where t."Status" = 1 and t."LottoId"::text in (select m.lotto from scrutiny_matrix m)
    and t."BetId" in (select b."Id" from dbo."LotBets" b where b."Status" = 1 and b."Date" = d);

  update dbo."LotBets" b set
    "Status" = case (select count(*) from dbo."LotBetDetails" x where x."BetId" = b."Id" and x."Status" = 1)
                 when 0 then case (select count(*) from dbo."LotBetDetails" x where x."BetId" = b."Id" and x."Status" = 2)
                               when 0 then 3 else 2 end
                 else 1 end,
    "WinnerAmount" = (select sum(x."WinnerAmount") from dbo."LotBetDetails" x where x."BetId" = b."Id")
  where b."Date" = d and b."Status" = 1;
  drop table scrutiny_matrix;
end $$;

-- Plays and gross sales by number for the tickets drawn between two dates (census of numbers), laid out
-- in three groups of (number, plays, gross sale) per row: the sorted list runs down the first group,
-- then the second, then the third. 0 in an optional filter or in the bet type means all.
-- SortingType: 0 numbers, 1 plays, 2 gross sale, 3-5 the same descending (Constants.CensusByNumberSorting).
create function dbo."spConsLottoCensusByNumber"("StartDate" text, "EndDate" text, "OptionalStoringCenter" integer,
  "OptionalLotto" integer, "OptionalSportBook" integer, "LottoBetType" integer, "SortingType" integer)
returns table ("Numbers1" text, "Plays1" integer, "Amount1" numeric, "Numbers2" text, "Plays2" integer, "Amount2" numeric,
               "Numbers3" text, "Plays3" integer, "Amount3" numeric)
language plpgsql stable as $$
#variable_conflict use_variable
declare
  f date := dbo.census_date("StartDate");
  t date := dbo.census_date("EndDate");
begin
  return query
  with census as (
    select det."Numbers"::text as numbers, count(*)::integer as plays, sum(det."Amount")::numeric as amount
    from dbo."LotBetDetails" det join dbo."LotBets" b on b."Id" = det."BetId"
    where b."Status" > 0 and coalesce(det."Status", 1) > 0
      and (f is null or b."DateDrawing" >= f) and (t is null or b."DateDrawing" <= t)
      and (coalesce("OptionalStoringCenter", 0) = 0 or b."StoringCenterId" = "OptionalStoringCenter")
      and (coalesce("OptionalSportBook", 0) = 0 or b."SportBookId" = "OptionalSportBook")
      and (coalesce("OptionalLotto", 0) = 0 or "OptionalLotto"::text = any (string_to_array(det."LottoId"::text, ' ')))
      and (coalesce("LottoBetType", 0) = 0 or det."BetTypeId" = "LottoBetType")
    group by det."Numbers"::text),
  ranked as (
    select c.*, row_number() over (order by
        case when "SortingType" = 1 then c.plays end, case when "SortingType" = 2 then c.amount end,
        case when "SortingType" = 4 then c.plays end desc, case when "SortingType" = 5 then c.amount end desc,
        case when "SortingType" = 3 then c.numbers end desc, c.numbers) - 1 as n,
      ceil(count(*) over () / 3.0)::integer as h
    from census c)
  select a.numbers, a.plays, a.amount, b2.numbers, b2.plays, b2.amount, c3.numbers, c3.plays, c3.amount
  from ranked a
  left join ranked b2 on b2.n = a.n + a.h
  left join ranked c3 on c3.n = a.n + 2 * a.h
  where a.n < a.h
  order by a.n;
end $$;

-- Census dates come as the page's text: yyyy-mm-dd or dd/mm/yyyy; empty means no bound.
create function dbo.census_date(s text) returns date language sql immutable as $$
  select case when nullif(trim(s), '') is null then null
              when trim(s) ~ '^\d{1,2}/\d{1,2}/\d{4}' then to_date(split_part(trim(s), ' ', 1), 'DD/MM/YYYY')
              else trim(s)::date end $$;

-- The administrator's one-time-password check: return status 1 when the password is the current
-- Mobile-OTP code of the user's token (first 6 hex digits of md5(epoch/10 || token secret || token pin),
-- three minutes either way), 0 otherwise. UserId is the membership user key (BanUsers.UserId).
create function dbo."spOTPVerifyOTP"("UserId" text, "OTP" text, out return_value integer) language plpgsql stable as $$
#variable_conflict use_variable
declare secret text; pin text; now10 bigint := floor(extract(epoch from now()) / 10);
begin
  return_value := 0;
  if "UserId" !~* '^[0-9a-f]{8}-?[0-9a-f]{4}-?[0-9a-f]{4}-?[0-9a-f]{4}-?[0-9a-f]{12}$' or nullif("OTP", '') is null then return; end if;
  select u."TokenId", coalesce(u."TokenPin"::text, '') into secret, pin
  from dbo."BanUsers" u where u."UserId" = "UserId"::uuid and u."Status" > 0;
  if secret is null then return; end if;
  if exists (select 1 from generate_series(now10 - 18, now10 + 18) s
             where left(md5(s::text || secret || pin), 6) = lower(trim("OTP"))) then
    return_value := 1;
  end if;
end $$;
