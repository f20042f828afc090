#!/bin/bash
# Builds and starts the program: PostgreSQL and the SQL Server stand-in (db/start-db.sh),
# fastcgi-mono-server4 serving src/, and nginx on http://127.0.0.1:8080/.
# `./start.sh stop` stops the web server and nginx (and the database with db/stop-db.sh).
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN=${GAMBLING_RUN:-/tmp/gambling-run}
mkdir -p "$RUN"

stop_web() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
    sleep 1
}

if [ "$1" = "stop" ]; then
    stop_web
    [ -x "$ROOT/db/stop-db.sh" ] && "$ROOT/db/stop-db.sh"
    exit 0
fi

(cd "$ROOT/src" && dotnet build -nologo -v q)
[ -f "$ROOT/scripts/fetch-assets.sh" ] && bash "$ROOT/scripts/fetch-assets.sh"
[ -f "$ROOT/db/start-db.sh" ] && bash "$ROOT/db/start-db.sh"

stop_web
# Mono caches compiled views under $TMPDIR; give this run its own, and start it clean.
rm -rf "$RUN/tmp"; mkdir -p "$RUN/tmp"
export MONO_GAC_PREFIX="$ROOT/src/bin/efgac"
export MONO_IOMAP=all
TMPDIR="$RUN/tmp" MONO_ASPNET_INHIBIT_SETTINGSMAP=1 nohup fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 \
    /logfile="$RUN/fastcgi.log" /loglevels=Standard >"$RUN/fastcgi.out" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
sed -e "s|@SRC@|$ROOT/src|g" -e "s|@RUN@|$RUN|g" "$ROOT/conf/nginx.conf" > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf"
for i in $(seq 1 60); do
    code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/Account/LogOn || true)
    [ "$code" != "000" ] && [ "$code" != "502" ] && break
    sleep 1
done
echo "Gambling is running at http://127.0.0.1:8080/"
