#!/bin/bash
# Builds the program, makes its local database when missing, starts the Firebird server when the
# settings ask for it (WorkKind 1), and opens the order form. An order number argument
# (MB0000001) opens that saved order for editing.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
OUT="$ROOT/src/bin/Debug/net48"
bash "$ROOT/scripts/install.sh"
dotnet build "$ROOT/src/GalsaNex.csproj" -nologo -v q
bash "$ROOT/scripts/local-db.sh" "$OUT"
if grep -q 'key="WorkKind" value="1"' "$OUT/GalsaNex.exe.config"; then
  bash "$ROOT/scripts/server.sh"
fi
cd "$OUT"
exec mono GalsaNex.exe "$@"
