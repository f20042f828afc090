-- Seed: the roles the code names ([Authorize] attributes, RoleGroups, IsInRole checks) and one
-- administrator, user "admin" with password "admin123". Its password is stored the way Mono's
-- SqlMembershipProvider checks passwordFormat="Hashed" under Mono's default machineKey
-- (validation="SHA1"): base64(SHA1(salt bytes + UTF-16LE password)), PasswordFormat 1.
set search_path = dbo, pg_catalog, public;
select dbo."aspnet_Roles_CreateRole"('/', r) from unnest(array[
  'Administrador Deportivas', 'Asistente Deportivas', 'Vendedor Deportivas', 'Instalador Deportivas', 'Reportes Deportivas',
  'Administrador Loterias', 'Asistente Loterias', 'Vendedor Loterias', 'Instalador Loterias', 'Reportes Loterias',
  'Administrador Recargas', 'Reportes Recargas', 'Loteria']::citext[]) r;
select dbo."aspnet_Membership_CreateUser"('/', 'admin', 'WHKYb+gKXPn4YPhk1I49XHEuzBY=', 'c3RhbmQtaW4tc2FsdC0wMQ==', 'admin@localhost',
  null, null, true, (now() at time zone 'utc')::timestamp, (now() at time zone 'utc')::timestamp, 0, 1, null);
select dbo."aspnet_UsersInRoles_AddUsersToRoles"('/', 'admin',
  'Administrador Deportivas,Administrador Loterias,Administrador Recargas,Reportes Deportivas,Reportes Loterias,Reportes Recargas',
  (now() at time zone 'utc')::timestamp);
-- The administrator's own user record (BanUsers), as Account/Create makes for every user: the jobs that
-- look the signed-in user up there (lottery tickets for a report role, the admin PIN checks) need it.
insert into dbo."BanUsers" ("UserId", "Name", "Status", "ForeignSaler", "MaximumSales", "CreationDate", "CreatedBy", "ModifiedDate", "ModifiedBy", "ForceOTP")
select u."UserId", 'admin', 1, false, 0, now(), 'admin', now(), 'admin', false from dbo."aspnet_Users" u where u."UserName" = 'admin';
-- The lottery play types the scrutiny grades by id (ScrutinyController: 1 Quiniela/P3G pays by the place hit,
-- 3 Multiple cash pays any pair of its numbers, the others as Palé); new play types get the ids after them.
insert into dbo."LotBetTypes" ("Id", "Name", "Winner", "Second", "Thrird", "ApplyPrize", "AlterPrize", "BetNumbers", "UseExchangeUnit",
  "Status", "CreationDate", "CreatedBy", "ModifiedDate", "ModifiedBy") overriding system value values
  (1, 'Quiniela', 60, 8, 4, true, false, 1, false, 1, now(), 'admin', now(), 'admin'),
  (2, 'Pale', 1000, 0, 0, false, true, 2, false, 1, now(), 'admin', now(), 'admin'),
  (3, 'Multiple Cash', 0, 0, 0, false, true, 3, false, 1, now(), 'admin', now(), 'admin'),
  (4, 'Tripleta', 20000, 0, 0, false, true, 3, false, 1, now(), 'admin', now(), 'admin');
select setval(pg_get_serial_sequence('dbo."LotBetTypes"', 'Id'), 4);
