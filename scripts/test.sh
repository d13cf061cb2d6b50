#!/bin/bash
# Installs what the tests need, builds everything and runs every test.
set -e
cd "$(dirname "$0")/.."

need=""
for p in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi

dotnet build GALDALIA.UnionCatalog.sln
MONO_IOMAP=all xvfb-run -a dotnet test GALDALIA.UnionCatalog.sln --no-build
