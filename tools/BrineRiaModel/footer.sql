-- LottoEntities inserts lottery bet types into BanBetTypes but maps only some of its columns: the
-- other NOT NULL columns get a default.
do $$ declare c record; begin
  for c in select column_name, data_type from information_schema.columns where table_schema = 'dbo'
      and table_name = 'BanBetTypes' and is_nullable = 'NO' and column_default is null and is_identity = 'NO' loop
    execute format('alter table dbo."BanBetTypes" alter column %I set default %s', c.column_name, case c.data_type
      when 'boolean' then 'false' when 'USER-DEFINED' then '''''' when 'timestamp without time zone' then 'localtimestamp'
      when 'time without time zone' then '''00:00''' else '0' end);
  end loop;
end $$;

-- The products the recharge screens name (BrineRia.Model.RechargeProducts).
insert into dbo."RechargeProducts" ("ProductId", "Name") values (1, 'Claro'), (2, 'Orange'), (3, 'Viva'), (4, 'Tricom')
  on conflict do nothing;
