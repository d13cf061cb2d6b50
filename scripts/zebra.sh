#!/bin/bash
# Starts Zebra, the Z39.50 server of stubs/zebra, on 127.0.0.1 and the port given (2100 by default),
# its register in a temporary folder. Runs until Ctrl+C or kill, then stops Zebra and removes the folder.
set -e
cd "$(dirname "$0")/.."
port=${1:-2100}
export ZEBRA_CFG="$PWD/stubs/zebra"
zdir=$(mktemp -d)
zebra=""
trap 'if [ -n "$zebra" ]; then kill "$zebra" 2>/dev/null || true; fi; rm -rf "$zdir"' EXIT
trap 'exit' INT TERM
cd "$zdir" && mkdir reg shadow
for c in init "update $ZEBRA_CFG/records" commit; do
    zebraidx -c "$ZEBRA_CFG/zebra.cfg" -l zebraidx.log $c
done
zebrasrv -c "$ZEBRA_CFG/zebra.cfg" -l zebrasrv.log "tcp:127.0.0.1:$port" &
zebra=$!
wait "$zebra"
