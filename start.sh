#!/bin/bash
# Starts the site on http://127.0.0.1:8080/: MariaDB on its own data dir in run/ (the schema loaded
# when the database is missing), the SQL Server stand-in, fastcgi-mono-server4 serving src/ and
# nginx. "./start.sh test" starts them, runs the tests and stops them again.
# Stop: kill $(cat run/*.pid)
set -e
cd "$(dirname "$0")"
ROOT=$PWD
mkdir -p run
if [ ! -d run/db ]; then
    mariadb-install-db --datadir="$ROOT/run/db" --user=root > run/db-install.log
fi
mariadbd --datadir="$ROOT/run/db" --socket="$ROOT/run/mariadb.sock" --port=3307 --bind-address=127.0.0.1 \
    --user=root --pid-file="$ROOT/run/mariadb.pid" > run/mariadb.log 2>&1 &
until mariadb-admin --socket="$ROOT/run/mariadb.sock" ping > /dev/null 2>&1; do sleep 1; done
if ! mariadb --socket="$ROOT/run/mariadb.sock" -e "USE enterprise" 2> /dev/null; then
    mariadb --socket="$ROOT/run/mariadb.sock" < src/App_Data/schema.sql
fi

dotnet build src
dotnet build stubs/SqlServer

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll > run/sqlserver.log 2>&1 &
echo $! > run/sqlserver.pid
fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 > run/fastcgi.log 2>&1 &
echo $! > run/fastcgi.pid
nginx -p "$ROOT" -c nginx.conf
until curl -s -o /dev/null http://127.0.0.1:8080/login.aspx; do sleep 1; done
echo "The site runs on http://127.0.0.1:8080/login.aspx"

if [ "$1" = test ]; then
    trap 'kill $(cat run/*.pid)' EXIT
    dotnet test tests
fi
