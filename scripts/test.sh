#!/bin/bash
# Installs what the tests need, starts the services, builds everything, runs every test
# and stops what it started.
set -e
cd "$(dirname "$0")/.."

need=""
for p in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth mariadb-server; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi

# MariaDB on this machine, with the user that the tests and Config/DB.xml use.
started=""
cleanup() {
    if [ -n "$started" ]; then service mariadb stop >/dev/null || true; fi
}
trap cleanup EXIT
if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start
    started=1
fi
for h in localhost 127.0.0.1; do
    mariadb -e "CREATE USER IF NOT EXISTS 'galdalia'@'$h' IDENTIFIED BY 'galdalia'; GRANT ALL ON *.* TO 'galdalia'@'$h';"
done

dotnet build GALDALIA.UnionCatalog.sln
MONO_IOMAP=all GALDALIA_DB_HOST=127.0.0.1 xvfb-run -a dotnet test GALDALIA.UnionCatalog.sln --no-build
