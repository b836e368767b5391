#!/bin/bash
# Builds the site and serves it on http://127.0.0.1:8080/ (nginx in front of fastcgi-mono-server4)
# until Ctrl-C. Creates web/App_Data/data.db from the schema when it is missing.
cd "$(dirname "$0")" || exit 1
dotnet build web -v q -nologo || exit 1
[ -f web/App_Data/data.db ] || sqlite3 web/App_Data/data.db < web/App_Data/schema.sql
mkdir -p run
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf -e run/error.log -g 'daemon off;' &
wait
