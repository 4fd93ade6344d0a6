#!/bin/bash
# Creates the local database GalsaNex.sdf in the given folder (the program's working folder) from
# src/db when it is missing, and puts the placeholder picture where the stock detail form looks
# for shirt.png: "\\" + StockImageNetworkPath + "\" + file, one file name on Linux.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
DIR="${1:-$ROOT/src/bin/Debug/net48}"
mkdir -p "$DIR"
if [ ! -f "$DIR/GalsaNex.sdf" ]; then
  cat "$ROOT/src/db/local-schema.sql" "$ROOT/src/db/local-sample.sql" | sqlite3 "$DIR/GalsaNex.sdf"
fi
cp -n "$ROOT/src/db/placeholder.png" "$DIR/\\\\images\\shirt.png"
