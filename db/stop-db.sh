#!/bin/bash
# Stops the SQL Server stand-in and the project's PostgreSQL cluster started by db/start-db.sh.
RUN="${GAMBLING_RUN:-/tmp/gambling-run}"
PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
[ -f "$RUN/sqlserver.pid" ] && kill "$(cat "$RUN/sqlserver.pid")" 2>/dev/null; rm -f "$RUN/sqlserver.pid"
if [ -f "$RUN/pg/PG_VERSION" ]; then
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$PGBIN/pg_ctl" -D "$RUN/pg" -m fast stop; else "$PGBIN/pg_ctl" -D "$RUN/pg" -m fast stop; fi
fi
exit 0
