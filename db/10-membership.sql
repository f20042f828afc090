-- ASP.NET membership and role tables, and the stored procedures Mono's SqlMembershipProvider and
-- SqlRoleProvider call, written as PostgreSQL functions (conventions in db/README.md: INOUT/OUT
-- parameters are the procedure's output parameters, OUT return_value its return status, OUT
-- refcursor parameters its result sets).
set search_path = dbo, pg_catalog, public;

create table dbo."aspnet_Applications" (
  "ApplicationName" citext not null, "LoweredApplicationName" citext not null unique,
  "ApplicationId" uuid primary key default gen_random_uuid(), "Description" citext);
create table dbo."aspnet_Users" (
  "ApplicationId" uuid not null references dbo."aspnet_Applications", "UserId" uuid primary key default gen_random_uuid(),
  "UserName" citext not null, "LoweredUserName" citext not null, "MobileAlias" citext, "IsAnonymous" boolean not null default false,
  "LastActivityDate" timestamp not null, unique ("ApplicationId", "LoweredUserName"));
create table dbo."aspnet_Membership" (
  "ApplicationId" uuid not null references dbo."aspnet_Applications", "UserId" uuid primary key references dbo."aspnet_Users",
  "Password" citext not null, "PasswordFormat" integer not null default 0, "PasswordSalt" citext not null, "MobilePIN" citext,
  "Email" citext, "LoweredEmail" citext, "PasswordQuestion" citext, "PasswordAnswer" citext,
  "IsApproved" boolean not null, "IsLockedOut" boolean not null, "CreateDate" timestamp not null, "LastLoginDate" timestamp not null,
  "LastPasswordChangedDate" timestamp not null, "LastLockoutDate" timestamp not null,
  "FailedPasswordAttemptCount" integer not null, "FailedPasswordAttemptWindowStart" timestamp not null,
  "FailedPasswordAnswerAttemptCount" integer not null, "FailedPasswordAnswerAttemptWindowStart" timestamp not null, "Comment" citext);
create table dbo."aspnet_Roles" (
  "ApplicationId" uuid not null references dbo."aspnet_Applications", "RoleId" uuid primary key default gen_random_uuid(),
  "RoleName" citext not null, "LoweredRoleName" citext not null, "Description" citext, unique ("ApplicationId", "LoweredRoleName"));
create table dbo."aspnet_UsersInRoles" (
  "UserId" uuid not null references dbo."aspnet_Users", "RoleId" uuid not null references dbo."aspnet_Roles", primary key ("UserId", "RoleId"));
create table dbo."aspnet_SchemaVersions" (
  "Feature" citext not null, "CompatibleSchemaVersion" citext not null, "IsCurrentVersion" boolean not null, primary key ("Feature", "CompatibleSchemaVersion"));
insert into dbo."aspnet_SchemaVersions" values ('common', '1', true), ('membership', '1', true), ('role manager', '1', true), ('profile', '1', true);

create function dbo.aspnet_app(name citext, make boolean) returns uuid language plpgsql as $$
#variable_conflict use_variable
declare id uuid;
begin
  select a."ApplicationId" into id from dbo."aspnet_Applications" a where a."LoweredApplicationName" = lower(name);
  if id is null and make then
    insert into dbo."aspnet_Applications" ("ApplicationName", "LoweredApplicationName") values (name, lower(name)) returning "ApplicationId" into id;
  end if;
  return id;
end $$;

create function dbo.aspnet_user(app uuid, name citext) returns uuid language sql stable as $$
  select u."UserId" from dbo."aspnet_Users" u where u."ApplicationId" = app and u."LoweredUserName" = lower(name) $$;

create function dbo.aspnet_member_row(id uuid) returns table (
  "UserName" citext, "Email" citext, "PasswordQuestion" citext, "Comment" citext, "IsApproved" boolean, "CreateDate" timestamp,
  "LastLoginDate" timestamp, "LastActivityDate" timestamp, "LastPasswordChangedDate" timestamp, "UserId" uuid,
  "IsLockedOut" boolean, "LastLockoutDate" timestamp) language sql stable as $$
  select u."UserName", m."Email", m."PasswordQuestion", m."Comment", m."IsApproved", m."CreateDate", m."LastLoginDate",
         u."LastActivityDate", m."LastPasswordChangedDate", u."UserId", m."IsLockedOut", m."LastLockoutDate"
  from dbo."aspnet_Users" u join dbo."aspnet_Membership" m on m."UserId" = u."UserId" where u."UserId" = id $$;

create function dbo."aspnet_CheckSchemaVersion"("Feature" citext, "CompatibleSchemaVersion" citext, out return_value integer)
language sql stable as $$
  select case when exists (select 1 from dbo."aspnet_SchemaVersions" v where v."Feature" = lower($1) and v."CompatibleSchemaVersion" = $2) then 0 else 1 end $$;

create function dbo."aspnet_Membership_CreateUser"("ApplicationName" citext, "UserName" citext, "Password" citext, "PasswordSalt" citext,
  "Email" citext, "PasswordQuestion" citext, "PasswordAnswer" citext, "IsApproved" boolean, "CurrentTimeUtc" timestamp,
  "CreateDate" timestamp, "UniqueEmail" integer, "PasswordFormat" integer, inout "UserId" uuid, out return_value integer)
language plpgsql as $$
#variable_conflict use_variable
declare app uuid := dbo.aspnet_app("ApplicationName", true); existing uuid := dbo.aspnet_user(app, "UserName");
  at timestamp := date_trunc('second', coalesce("CreateDate", "CurrentTimeUtc"));
begin
  if existing is not null then
    if exists (select 1 from dbo."aspnet_Membership" m where m."UserId" = existing) then return_value := 6; return; end if;
    "UserId" := existing;
  else
    if "UserId" is not null and exists (select 1 from dbo."aspnet_Users" u where u."UserId" = "UserId") then return_value := 10; return; end if;
    insert into dbo."aspnet_Users" as t ("ApplicationId", "UserId", "UserName", "LoweredUserName", "IsAnonymous", "LastActivityDate")
      values (app, coalesce("UserId", gen_random_uuid()), "UserName", lower("UserName"), false, at) returning t."UserId" into "UserId";
  end if;
  if "UniqueEmail" = 1 and exists (select 1 from dbo."aspnet_Membership" m where m."ApplicationId" = app and m."LoweredEmail" = lower("Email")) then
    return_value := 7; return;
  end if;
  insert into dbo."aspnet_Membership" ("ApplicationId", "UserId", "Password", "PasswordSalt", "Email", "LoweredEmail", "PasswordQuestion",
    "PasswordAnswer", "PasswordFormat", "IsApproved", "IsLockedOut", "CreateDate", "LastLoginDate", "LastPasswordChangedDate",
    "LastLockoutDate", "FailedPasswordAttemptCount", "FailedPasswordAttemptWindowStart", "FailedPasswordAnswerAttemptCount",
    "FailedPasswordAnswerAttemptWindowStart")
  values (app, "UserId", "Password", "PasswordSalt", "Email", lower("Email"), "PasswordQuestion", "PasswordAnswer", "PasswordFormat",
    "IsApproved", false, at, at, at, '1754-01-01', 0, '1754-01-01', 0, '1754-01-01');
  return_value := 0;
end $$;

create function dbo."aspnet_Membership_GetUserByName"("ApplicationName" citext, "UserName" citext, "CurrentTimeUtc" timestamp,
  "UpdateLastActivity" boolean, out return_value integer, out rs refcursor) language plpgsql as $$
#variable_conflict use_variable
declare id uuid := dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName");
begin
  if "UpdateLastActivity" then update dbo."aspnet_Users" u set "LastActivityDate" = "CurrentTimeUtc" where u."UserId" = id; end if;
  open rs for select r."Email", r."PasswordQuestion", r."Comment", r."IsApproved", r."CreateDate", r."LastLoginDate",
    r."LastActivityDate", r."LastPasswordChangedDate", r."UserId", r."IsLockedOut", r."LastLockoutDate" from dbo.aspnet_member_row(id) r;
  return_value := case when id is null then -1 else 0 end;
end $$;

create function dbo."aspnet_Membership_GetUserByUserId"("UserId" uuid, "CurrentTimeUtc" timestamp, "UpdateLastActivity" boolean,
  out return_value integer, out rs refcursor) language plpgsql as $$
#variable_conflict use_variable
begin
  if "UpdateLastActivity" then update dbo."aspnet_Users" u set "LastActivityDate" = "CurrentTimeUtc" where u."UserId" = "UserId"; end if;
  open rs for select r."Email", r."PasswordQuestion", r."Comment", r."IsApproved", r."CreateDate", r."LastLoginDate",
    r."LastActivityDate", r."LastPasswordChangedDate", r."UserName", r."IsLockedOut", r."LastLockoutDate" from dbo.aspnet_member_row("UserId") r;
  return_value := case when exists (select 1 from dbo."aspnet_Membership" m where m."UserId" = "UserId") then 0 else -1 end;
end $$;

create function dbo."aspnet_Membership_GetUserByEmail"("ApplicationName" citext, "Email" citext)
returns table ("UserName" citext) language sql stable as $$
  select u."UserName" from dbo."aspnet_Users" u join dbo."aspnet_Membership" m on m."UserId" = u."UserId"
  where u."ApplicationId" = dbo.aspnet_app($1, false) and (m."LoweredEmail" = lower($2) or ($2 is null and m."Email" is null))
  order by u."UserName" limit 1 $$;

create function dbo.aspnet_find_users(app uuid, name_like citext, email_like citext, by_email boolean, page integer, size integer,
  out return_value integer, out rs refcursor) language plpgsql as $$
#variable_conflict use_variable
begin
  select count(*) into return_value from dbo."aspnet_Users" u join dbo."aspnet_Membership" m on m."UserId" = u."UserId"
    where u."ApplicationId" = app and (name_like is null or u."LoweredUserName" like lower(name_like))
      and (not by_email or (email_like is null and m."Email" is null) or m."LoweredEmail" like lower(email_like));
  open rs for select r.* from (select u."UserId" as id,
      row_number() over (order by case when by_email then m."LoweredEmail" else u."UserName" end) as n
    from dbo."aspnet_Users" u join dbo."aspnet_Membership" m on m."UserId" = u."UserId"
    where u."ApplicationId" = app and (name_like is null or u."LoweredUserName" like lower(name_like))
      and (not by_email or (email_like is null and m."Email" is null) or m."LoweredEmail" like lower(email_like))) p,
    dbo.aspnet_member_row(p.id) r
    where p.n > page * size and p.n <= (page + 1) * size order by p.n;
end $$;

create function dbo."aspnet_Membership_FindUsersByName"("ApplicationName" citext, "UserNameToMatch" citext, "PageIndex" integer,
  "PageSize" integer, out return_value integer, out rs refcursor) language sql as $$
  select * from dbo.aspnet_find_users(dbo.aspnet_app($1, false), $2, null, false, $3, $4) $$;
create function dbo."aspnet_Membership_FindUsersByEmail"("ApplicationName" citext, "EmailToMatch" citext, "PageIndex" integer,
  "PageSize" integer, out return_value integer, out rs refcursor) language sql as $$
  select * from dbo.aspnet_find_users(dbo.aspnet_app($1, false), null, $2, true, $3, $4) $$;
create function dbo."aspnet_Membership_GetAllUsers"("ApplicationName" citext, "PageIndex" integer, "PageSize" integer,
  out return_value integer, out rs refcursor) language sql as $$
  select * from dbo.aspnet_find_users(dbo.aspnet_app($1, false), null, null, false, $2, $3) $$;

create function dbo."aspnet_Membership_GetNumberOfUsersOnline"("ApplicationName" citext, "MinutesSinceLastInActive" integer,
  "CurrentTimeUtc" timestamp, out return_value integer, out rs refcursor) language plpgsql as $$
#variable_conflict use_variable
begin
  select count(*) into return_value from dbo."aspnet_Users" u join dbo."aspnet_Membership" m on m."UserId" = u."UserId"
  where u."ApplicationId" = dbo.aspnet_app("ApplicationName", false)
    and u."LastActivityDate" > "CurrentTimeUtc" - "MinutesSinceLastInActive" * interval '1 minute';
  open rs for select return_value as "NumOnline";
end $$;

create function dbo."aspnet_Membership_GetPasswordWithFormat"("ApplicationName" citext, "UserName" citext,
  "UpdateLastLoginActivityDate" boolean, "CurrentTimeUtc" timestamp, out return_value integer, out rs refcursor) language plpgsql as $$
#variable_conflict use_variable
declare id uuid := dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName");
begin
  if id is null or (select m."IsLockedOut" from dbo."aspnet_Membership" m where m."UserId" = id) is not false then
    return_value := case when id is null then 1 else 99 end; open rs for select null::citext as "Password" where false; return;
  end if;
  if "UpdateLastLoginActivityDate" then
    update dbo."aspnet_Users" u set "LastActivityDate" = "CurrentTimeUtc" where u."UserId" = id;
    update dbo."aspnet_Membership" m set "LastLoginDate" = "CurrentTimeUtc" where m."UserId" = id;
  end if;
  open rs for select m."Password", m."PasswordFormat", m."PasswordSalt", m."FailedPasswordAttemptCount",
    m."FailedPasswordAnswerAttemptCount", m."IsApproved", m."LastLoginDate", u."LastActivityDate"
    from dbo."aspnet_Membership" m join dbo."aspnet_Users" u on u."UserId" = m."UserId" where m."UserId" = id;
  return_value := 0;
end $$;

-- Counts a failed password (answer) attempt and locks the account when the window's limit is reached.
create function dbo.aspnet_failed_attempt(id uuid, answer boolean, max_attempts integer, window_minutes integer, at timestamp)
returns void language plpgsql as $$
#variable_conflict use_variable
declare cnt integer; started timestamp;
begin
  select case when answer then m."FailedPasswordAnswerAttemptCount" else m."FailedPasswordAttemptCount" end,
         case when answer then m."FailedPasswordAnswerAttemptWindowStart" else m."FailedPasswordAttemptWindowStart" end
    into cnt, started from dbo."aspnet_Membership" m where m."UserId" = id;
  if at > started + window_minutes * interval '1 minute' then cnt := 1; started := at; else cnt := cnt + 1; end if;
  update dbo."aspnet_Membership" m set
    "FailedPasswordAttemptCount" = case when answer then m."FailedPasswordAttemptCount" else cnt end,
    "FailedPasswordAttemptWindowStart" = case when answer then m."FailedPasswordAttemptWindowStart" else started end,
    "FailedPasswordAnswerAttemptCount" = case when answer then cnt else m."FailedPasswordAnswerAttemptCount" end,
    "FailedPasswordAnswerAttemptWindowStart" = case when answer then started else m."FailedPasswordAnswerAttemptWindowStart" end,
    "IsLockedOut" = cnt >= max_attempts,
    "LastLockoutDate" = case when cnt >= max_attempts then at else m."LastLockoutDate" end
  where m."UserId" = id;
end $$;

create function dbo."aspnet_Membership_UpdateUserInfo"("ApplicationName" citext, "UserName" citext, "IsPasswordCorrect" boolean,
  "UpdateLastLoginActivityDate" boolean, "MaxInvalidPasswordAttempts" integer, "PasswordAttemptWindow" integer,
  "CurrentTimeUtc" timestamp, "LastLoginDate" timestamp, "LastActivityDate" timestamp, out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare id uuid := dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName");
begin
  if id is null or not exists (select 1 from dbo."aspnet_Membership" m where m."UserId" = id) then return_value := 1; return; end if;
  if (select m."IsLockedOut" from dbo."aspnet_Membership" m where m."UserId" = id) then return_value := 2; return; end if;
  if "IsPasswordCorrect" then
    update dbo."aspnet_Membership" m set "FailedPasswordAttemptCount" = 0, "FailedPasswordAttemptWindowStart" = '1754-01-01',
      "FailedPasswordAnswerAttemptCount" = 0, "FailedPasswordAnswerAttemptWindowStart" = '1754-01-01', "LastLockoutDate" = '1754-01-01',
      "LastLoginDate" = case when "UpdateLastLoginActivityDate" then "LastLoginDate" else m."LastLoginDate" end
    where m."UserId" = id;
    if "UpdateLastLoginActivityDate" then update dbo."aspnet_Users" u set "LastActivityDate" = "LastActivityDate" where u."UserId" = id; end if;
  else
    perform dbo.aspnet_failed_attempt(id, false, "MaxInvalidPasswordAttempts", "PasswordAttemptWindow", "CurrentTimeUtc");
  end if;
  return_value := 0;
end $$;

create function dbo."aspnet_Membership_GetPassword"("ApplicationName" citext, "UserName" citext, "MaxInvalidPasswordAttempts" integer,
  "PasswordAttemptWindow" integer, "CurrentTimeUtc" timestamp, "PasswordAnswer" citext, out return_value integer, out rs refcursor)
language plpgsql as $$
#variable_conflict use_variable
declare id uuid := dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName"); mem dbo."aspnet_Membership";
begin
  select * into mem from dbo."aspnet_Membership" m where m."UserId" = id;
  open rs for select mem."Password", mem."PasswordFormat" where false;
  if mem."UserId" is null then return_value := 1; return; end if;
  if mem."IsLockedOut" then return_value := 99; return; end if;
  if mem."PasswordAnswer" is not null and mem."PasswordAnswer" is distinct from "PasswordAnswer" then
    perform dbo.aspnet_failed_attempt(id, true, "MaxInvalidPasswordAttempts", "PasswordAttemptWindow", "CurrentTimeUtc");
    return_value := 3; return;
  end if;
  close rs;
  open rs for select mem."Password", mem."PasswordFormat";
  return_value := 0;
end $$;

create function dbo."aspnet_Membership_SetPassword"("ApplicationName" citext, "UserName" citext, "NewPassword" citext,
  "PasswordSalt" citext, "CurrentTimeUtc" timestamp, "PasswordFormat" integer, out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare id uuid := dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName");
begin
  update dbo."aspnet_Membership" m set "Password" = "NewPassword", "PasswordFormat" = "PasswordFormat", "PasswordSalt" = "PasswordSalt",
    "LastPasswordChangedDate" = "CurrentTimeUtc" where m."UserId" = id;
  return_value := case when found then 0 else 1 end;
end $$;

create function dbo."aspnet_Membership_ResetPassword"("ApplicationName" citext, "UserName" citext, "NewPassword" citext,
  "MaxInvalidPasswordAttempts" integer, "PasswordAttemptWindow" integer, "PasswordSalt" citext, "CurrentTimeUtc" timestamp,
  "PasswordFormat" integer, "PasswordAnswer" citext, out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare id uuid := dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName"); mem dbo."aspnet_Membership";
begin
  select * into mem from dbo."aspnet_Membership" m where m."UserId" = id;
  if mem."UserId" is null then return_value := 1; return; end if;
  if mem."IsLockedOut" then return_value := 99; return; end if;
  if mem."PasswordAnswer" is not null and mem."PasswordAnswer" is distinct from "PasswordAnswer" then
    perform dbo.aspnet_failed_attempt(id, true, "MaxInvalidPasswordAttempts", "PasswordAttemptWindow", "CurrentTimeUtc");
    return_value := 3; return;
  end if;
  update dbo."aspnet_Membership" m set "Password" = "NewPassword", "PasswordFormat" = "PasswordFormat", "PasswordSalt" = "PasswordSalt",
    "LastPasswordChangedDate" = "CurrentTimeUtc", "FailedPasswordAnswerAttemptCount" = 0,
    "FailedPasswordAnswerAttemptWindowStart" = '1754-01-01' where m."UserId" = id;
  return_value := 0;
end $$;

create function dbo."aspnet_Membership_UnlockUser"("ApplicationName" citext, "UserName" citext, out return_value integer)
language plpgsql as $$
#variable_conflict use_variable
begin
  update dbo."aspnet_Membership" m set "IsLockedOut" = false, "FailedPasswordAttemptCount" = 0,
    "FailedPasswordAttemptWindowStart" = '1754-01-01', "FailedPasswordAnswerAttemptCount" = 0,
    "FailedPasswordAnswerAttemptWindowStart" = '1754-01-01', "LastLockoutDate" = '1754-01-01'
  where m."UserId" = dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName");
  return_value := case when found then 0 else 1 end;
end $$;

create function dbo."aspnet_Membership_UpdateUser"("ApplicationName" citext, "UserName" citext, "Email" citext, "Comment" citext,
  "IsApproved" boolean, "LastLoginDate" timestamp, "LastActivityDate" timestamp, "UniqueEmail" integer, "CurrentTimeUtc" timestamp,
  out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare app uuid := dbo.aspnet_app("ApplicationName", false); id uuid := dbo.aspnet_user(app, "UserName");
begin
  if id is null then return_value := 1; return; end if;
  if "UniqueEmail" = 1 and exists (select 1 from dbo."aspnet_Membership" m
      where m."ApplicationId" = app and m."UserId" <> id and m."LoweredEmail" = lower("Email")) then
    return_value := 7; return;
  end if;
  update dbo."aspnet_Users" u set "LastActivityDate" = "LastActivityDate" where u."UserId" = id;
  update dbo."aspnet_Membership" m set "Email" = "Email", "LoweredEmail" = lower("Email"), "Comment" = "Comment",
    "IsApproved" = "IsApproved", "LastLoginDate" = "LastLoginDate" where m."UserId" = id;
  return_value := 0;
end $$;

create function dbo."aspnet_Membership_ChangePasswordQuestionAndAnswer"("ApplicationName" citext, "UserName" citext,
  "NewPasswordQuestion" citext, "NewPasswordAnswer" citext, out return_value integer) language plpgsql as $$
#variable_conflict use_variable
begin
  update dbo."aspnet_Membership" m set "PasswordQuestion" = "NewPasswordQuestion", "PasswordAnswer" = "NewPasswordAnswer"
  where m."UserId" = dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName");
  return_value := case when found then 0 else 1 end;
end $$;

create function dbo."aspnet_Users_DeleteUser"("ApplicationName" citext, "UserName" citext, "TablesToDeleteFrom" integer,
  out "NumTablesDeletedFrom" integer, out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare id uuid := dbo.aspnet_user(dbo.aspnet_app("ApplicationName", false), "UserName"); n integer;
begin
  "NumTablesDeletedFrom" := 0; return_value := 0;
  if id is null then return; end if;
  if "TablesToDeleteFrom" & 1 <> 0 then
    delete from dbo."aspnet_Membership" m where m."UserId" = id; get diagnostics n = row_count;
    if n > 0 then "NumTablesDeletedFrom" := "NumTablesDeletedFrom" + 1; end if;
  end if;
  if "TablesToDeleteFrom" & 2 <> 0 then
    delete from dbo."aspnet_UsersInRoles" r where r."UserId" = id; get diagnostics n = row_count;
    if n > 0 then "NumTablesDeletedFrom" := "NumTablesDeletedFrom" + 1; end if;
  end if;
  if "TablesToDeleteFrom" & 1 <> 0 and "TablesToDeleteFrom" & 2 <> 0
     and not exists (select 1 from dbo."aspnet_Membership" m where m."UserId" = id) then
    delete from dbo."aspnet_Users" u where u."UserId" = id;
    "NumTablesDeletedFrom" := "NumTablesDeletedFrom" + 1;
  end if;
end $$;

create function dbo."aspnet_Roles_CreateRole"("ApplicationName" citext, "RoleName" citext, out return_value integer)
language plpgsql as $$
#variable_conflict use_variable
declare app uuid := dbo.aspnet_app("ApplicationName", true);
begin
  if exists (select 1 from dbo."aspnet_Roles" r where r."ApplicationId" = app and r."LoweredRoleName" = lower("RoleName")) then
    return_value := 1; return;
  end if;
  insert into dbo."aspnet_Roles" ("ApplicationId", "RoleName", "LoweredRoleName") values (app, "RoleName", lower("RoleName"));
  return_value := 0;
end $$;

create function dbo."aspnet_Roles_DeleteRole"("ApplicationName" citext, "RoleName" citext, "DeleteOnlyIfRoleIsEmpty" boolean,
  out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare id uuid;
begin
  select r."RoleId" into id from dbo."aspnet_Roles" r
  where r."ApplicationId" = dbo.aspnet_app("ApplicationName", false) and r."LoweredRoleName" = lower("RoleName");
  if id is null then return_value := 1; return; end if;
  if "DeleteOnlyIfRoleIsEmpty" and exists (select 1 from dbo."aspnet_UsersInRoles" ur where ur."RoleId" = id) then
    return_value := 2; return;
  end if;
  delete from dbo."aspnet_UsersInRoles" ur where ur."RoleId" = id;
  delete from dbo."aspnet_Roles" r where r."RoleId" = id;
  return_value := 0;
end $$;

create function dbo."aspnet_Roles_GetAllRoles"("ApplicationName" citext) returns table ("RoleName" citext) language sql stable as $$
  select r."RoleName" from dbo."aspnet_Roles" r where r."ApplicationId" = dbo.aspnet_app($1, false) order by r."RoleName" $$;

create function dbo."aspnet_Roles_RoleExists"("ApplicationName" citext, "RoleName" citext, out return_value integer)
language sql stable as $$
  select case when exists (select 1 from dbo."aspnet_Roles" r
    where r."ApplicationId" = dbo.aspnet_app($1, false) and r."LoweredRoleName" = lower($2)) then 1 else 0 end $$;

create function dbo.aspnet_split(list citext) returns setof citext language sql immutable as $$
  select distinct btrim(x)::citext from unnest(string_to_array(list, ',')) x where btrim(x) <> '' $$;

create function dbo."aspnet_UsersInRoles_AddUsersToRoles"("ApplicationName" citext, "UserNames" citext, "RoleNames" citext,
  "CurrentTimeUtc" timestamp, out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare app uuid := dbo.aspnet_app("ApplicationName", true);
begin
  if exists (select 1 from dbo.aspnet_split("RoleNames") n
      where not exists (select 1 from dbo."aspnet_Roles" r where r."ApplicationId" = app and r."LoweredRoleName" = lower(n))) then
    return_value := 2; return;
  end if;
  insert into dbo."aspnet_Users" ("ApplicationId", "UserName", "LoweredUserName", "IsAnonymous", "LastActivityDate")
    select app, n, lower(n), false, "CurrentTimeUtc" from dbo.aspnet_split("UserNames") n where dbo.aspnet_user(app, n) is null;
  if exists (select 1 from dbo.aspnet_split("UserNames") un, dbo.aspnet_split("RoleNames") rn, dbo."aspnet_Roles" r, dbo."aspnet_UsersInRoles" ur
      where r."ApplicationId" = app and r."LoweredRoleName" = lower(rn) and ur."RoleId" = r."RoleId" and ur."UserId" = dbo.aspnet_user(app, un)) then
    return_value := 3; return;
  end if;
  insert into dbo."aspnet_UsersInRoles" ("UserId", "RoleId")
    select dbo.aspnet_user(app, un), r."RoleId" from dbo.aspnet_split("UserNames") un, dbo.aspnet_split("RoleNames") rn, dbo."aspnet_Roles" r
    where r."ApplicationId" = app and r."LoweredRoleName" = lower(rn);
  return_value := 0;
end $$;

create function dbo."aspnet_UsersInRoles_RemoveUsersFromRoles"("ApplicationName" citext, "UserNames" citext, "RoleNames" citext,
  out return_value integer) language plpgsql as $$
#variable_conflict use_variable
declare app uuid := dbo.aspnet_app("ApplicationName", false);
begin
  if exists (select 1 from dbo.aspnet_split("UserNames") n where dbo.aspnet_user(app, n) is null) then return_value := 1; return; end if;
  if exists (select 1 from dbo.aspnet_split("RoleNames") n
      where not exists (select 1 from dbo."aspnet_Roles" r where r."ApplicationId" = app and r."LoweredRoleName" = lower(n))) then
    return_value := 2; return;
  end if;
  if exists (select 1 from dbo.aspnet_split("UserNames") un, dbo.aspnet_split("RoleNames") rn, dbo."aspnet_Roles" r
      where r."ApplicationId" = app and r."LoweredRoleName" = lower(rn) and not exists (select 1 from dbo."aspnet_UsersInRoles" ur
        where ur."RoleId" = r."RoleId" and ur."UserId" = dbo.aspnet_user(app, un))) then
    return_value := 3; return;
  end if;
  delete from dbo."aspnet_UsersInRoles" ur using dbo.aspnet_split("UserNames") un, dbo.aspnet_split("RoleNames") rn, dbo."aspnet_Roles" r
  where r."ApplicationId" = app and r."LoweredRoleName" = lower(rn) and ur."RoleId" = r."RoleId" and ur."UserId" = dbo.aspnet_user(app, un);
  return_value := 0;
end $$;

create function dbo.aspnet_role_users(app_name citext, role_name citext, name_like citext) returns table ("UserName" citext)
language sql stable as $$
  select u."UserName" from dbo."aspnet_Users" u join dbo."aspnet_UsersInRoles" ur on ur."UserId" = u."UserId"
  join dbo."aspnet_Roles" r on r."RoleId" = ur."RoleId"
  where r."ApplicationId" = dbo.aspnet_app(app_name, false) and r."LoweredRoleName" = lower(role_name)
    and (name_like is null or u."LoweredUserName" like lower(name_like))
  order by u."UserName" $$;

create function dbo."aspnet_UsersInRoles_FindUsersInRole"("ApplicationName" citext, "RoleName" citext, "UserNameToMatch" citext)
returns table ("UserName" citext) language sql stable as 'select * from dbo.aspnet_role_users($1, $2, $3)';
create function dbo."aspnet_UsersInRoles_GetUsersInRoles"("ApplicationName" citext, "RoleName" citext)
returns table ("UserName" citext) language sql stable as 'select * from dbo.aspnet_role_users($1, $2, null)';

create function dbo."aspnet_UsersInRoles_GetRolesForUser"("ApplicationName" citext, "UserName" citext)
returns table ("RoleName" citext) language sql stable as $$
  select r."RoleName" from dbo."aspnet_Roles" r join dbo."aspnet_UsersInRoles" ur on ur."RoleId" = r."RoleId"
  where ur."UserId" = dbo.aspnet_user(dbo.aspnet_app($1, false), $2) order by r."RoleName" $$;

create function dbo."aspnet_UsersInRoles_IsUserInRole"("ApplicationName" citext, "UserName" citext, "RoleName" citext,
  out return_value integer) language sql stable as $$
  select case when exists (select 1 from dbo."aspnet_UsersInRoles" ur join dbo."aspnet_Roles" r on r."RoleId" = ur."RoleId"
    where ur."UserId" = dbo.aspnet_user(dbo.aspnet_app($1, false), $2) and r."LoweredRoleName" = lower($3)) then 1 else 0 end $$;
