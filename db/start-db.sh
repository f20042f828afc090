#!/bin/bash
# Starts the project's own PostgreSQL cluster and the SQL Server stand-in (stubs/SqlServer).
# Idempotent: whatever already runs is left alone. Schema and seed (db/*.sql, lexical order)
# load only when the cluster is first created.
set -e
DB_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
ROOT="$(dirname "$DB_DIR")"
RUN="${GAMBLING_RUN:-/tmp/gambling-run}"
PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
PGPORT=55432
PGDATA="$RUN/pg"
SQLSERVER_PORT="${SQLSERVER_PORT:-14330}"
mkdir -p "$RUN"
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

fresh=0
mkdir -p "$PGDATA"; if [ "$(id -u)" = 0 ]; then chown postgres "$PGDATA"; chmod 700 "$PGDATA"; fi
if [ ! -f "$PGDATA/PG_VERSION" ]; then
  as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >"$RUN/initdb.log"
  fresh=1
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
  as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w \
    -o "-p $PGPORT -k $PGDATA -c listen_addresses=127.0.0.1" start >/dev/null
fi
PSQL=("$PGBIN/psql" -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p $PGPORT -U postgres)
if [ "$fresh" = 1 ] || ! "${PSQL[@]}" -d postgres -tAc "select 1 from pg_database where datname='gambling'" | grep -q 1; then
  "${PSQL[@]}" -d postgres -c "create database gambling"
  for f in "$DB_DIR"/*.sql; do
    "${PSQL[@]}" -d gambling -f "$f" >/dev/null || { "${PSQL[@]}" -d postgres -c "drop database gambling"; echo "loading $f failed"; exit 1; }
  done
fi

if ! port_open "$SQLSERVER_PORT"; then
  dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -c Release -v q -nologo >"$RUN/sqlserver-build.log" 2>&1 \
    || { cat "$RUN/sqlserver-build.log"; exit 1; }
  SQLSERVER_PORT=$SQLSERVER_PORT nohup dotnet "$ROOT/stubs/SqlServer/bin/Release/net10.0/SqlServer.dll" \
    >"$RUN/sqlserver.log" 2>&1 </dev/null &
  echo $! >"$RUN/sqlserver.pid"
  for i in $(seq 1 100); do port_open "$SQLSERVER_PORT" && break; sleep 0.2; done
  port_open "$SQLSERVER_PORT" || { echo "SQL Server stand-in did not start, see $RUN/sqlserver.log"; exit 1; }
fi
