#!/bin/bash
# Installs what the tests need, starts the services, builds everything, runs every test
# and stops what it started.
set -e
cd "$(dirname "$0")/.."

need=""
for p in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth mariadb-server idzebra-2.0 libyaz5; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi

# MariaDB on this machine, with the user that the tests and Config/DB.xml use.
started=""
zebra=""
cleanup() {
    if [ -n "$zebra" ]; then kill "$zebra" 2>/dev/null || true; wait "$zebra" 2>/dev/null || true; fi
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

# Zebra (scripts/zebra.sh) on 127.0.0.1 and a free port.
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
bash scripts/zebra.sh "$port" &
zebra=$!
for i in $(seq 50); do (echo >"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done

dotnet build GALDALIA.UnionCatalog.sln
MONO_IOMAP=all GALDALIA_DB_HOST=127.0.0.1 GALDALIA_Z3950_PORT=$port xvfb-run -a dotnet test GALDALIA.UnionCatalog.sln --no-build
