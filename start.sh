#!/usr/bin/env bash
# Starts the program: builds it if needed, creates the SQLite databases from src/App_Data/*.sql when missing,
# runs fastcgi-mono-server4 behind nginx on 127.0.0.1, prints the address and stays up (Ctrl+C stops both).
# Settings: PORT (nginx, default 8080), FCGI_PORT (default 9000), WEB_ROOT (default src/ beside this script).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
WEB_ROOT=${WEB_ROOT:-$here/src}

if [ ! -f "$WEB_ROOT/bin/PROJETO.dll" ]; then
    dotnet build "$here/PROJETO.slnx" -nologo -v q
fi
for sql in "$WEB_ROOT"/App_Data/*.sql; do
    db="${sql%.sql}.db"
    [ -f "$db" ] || sqlite3 "$db" < "$sql"
done

run=$(mktemp -d /tmp/cafinpi.XXXXXX)
sed -e "s#@RUN@#$run#g" -e "s#@ROOT@#$WEB_ROOT#g" -e "s#@PORT@#$PORT#g" -e "s#@FCGI_PORT@#$FCGI_PORT#g" \
    "$here/nginx.conf" > "$run/nginx.conf"

trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT INT TERM
fastcgi-mono-server4 --applications=/:"$WEB_ROOT" --socket=tcp:127.0.0.1:"$FCGI_PORT" &
nginx -c "$run/nginx.conf" -g 'daemon off;' &
echo "CAFINPI em http://127.0.0.1:$PORT/"
wait
