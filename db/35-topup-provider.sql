-- State of the mobile top-up provider stand-in (stubs/TopUpProvider.cs): its accounts (password
-- kept as the lowercase hex SHA-256 of the UTF-8 password), the balance per product each account
-- holds at the provider (ProductId as RechargeProducts: 1 Claro, 2 Orange, 3 Viva, 4 Tricom) with the
-- commission percent the provider pays on it, and the recharges it processed, which it can void.
set search_path = dbo, pg_catalog, public;

create table dbo."TopUpProviderAccounts" (
  "UserName" citext primary key,
  "PasswordHash" text not null
);

create table dbo."TopUpProviderBalances" (
  "UserName" citext not null references dbo."TopUpProviderAccounts"("UserName"),
  "ProductId" dbo.tinyint not null,
  "Balance" numeric(19,4) not null default 0,
  "CommissionPercent" numeric(5,2) not null default 0,
  primary key ("UserName", "ProductId")
);

create table dbo."TopUpProviderRecharges" (
  "RechargeId" integer primary key,
  "UserName" citext not null references dbo."TopUpProviderAccounts"("UserName"),
  "TerminalId" integer not null,
  "ProductId" dbo.tinyint not null,
  "PhoneNumber" citext,
  "Amount" numeric(19,4) not null,
  "Voided" boolean not null default false,
  "VoidDate" timestamp
);

-- The one provider account, recargas/recargas (Web.config RechargeUser/RechargePassword).
insert into dbo."TopUpProviderAccounts" values ('recargas', encode(digest('recargas', 'sha256'), 'hex'));
insert into dbo."TopUpProviderBalances" values
  ('recargas', 1, 50000, 6), ('recargas', 2, 20000, 5.5), ('recargas', 3, 30000, 6.5), ('recargas', 4, 10000, 5);
