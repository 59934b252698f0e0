#!/usr/bin/env bash
# Installs what FreePlay needs when it is missing, builds it, prepares PostgreSQL and serves the site
# at http://127.0.0.1:8080/ (nginx in front of fastcgi-mono-server4) until stopped.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)

if ! command -v mcs >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null \
   || ! [ -d /usr/lib/postgresql ] || ! [ -e /usr/lib/libgdiplus.so ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mono-fastcgi-server4 nginx-light postgresql libgdiplus
fi

dotnet build src/FreePlay.csproj -nologo -v q

service postgresql start
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'freeplay'\"" | grep -q 1 \
    || su postgres -c "psql -c \"CREATE ROLE freeplay LOGIN PASSWORD 'freeplay'\""
if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'freeplay'\"" | grep -q 1; then
    su postgres -c "createdb -O freeplay freeplay"
    PGPASSWORD=freeplay psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U freeplay -d freeplay -f db/schema.sql
fi

for kind in Movies Games OnlineGame Songs Dramas Cartoons UpComings SliderMain; do
    mkdir -p "src/Images/$kind"
done
mkdir -p run

fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 >run/fastcgi.log 2>&1 &
fastcgi=$!
nginx -p "$root/" -c conf/nginx.conf &
web=$!
trap 'kill $fastcgi $web 2>/dev/null; wait' EXIT INT TERM
echo "FreePlay is served at http://127.0.0.1:8080/"
wait -n $fastcgi $web
