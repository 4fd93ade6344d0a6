#!/bin/bash
# Installs (if missing) and starts the Firebird 3 server, sets SYSDBA's password to the one the
# order form sends, and creates the firm's database at the path GetFirmDB builds from the
# settings in src/App.config (ServerIP localhost) from src/db/server-*.sql when it is missing.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
PASSWORD='<password>'
if ! command -v isql-fb >/dev/null; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q firebird3.0-server
fi
/etc/init.d/firebird3.0 start || true
for i in $(seq 1 30); do (echo > /dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$ROOT/src/App.config"; }
DB="$(setting ServerIP):$(setting PremiumPath)\\Database\\$(setting CurrFirmCode)\\$(setting CurrWorksYear)\\ISYS.FDB"
. /etc/firebird/3.0/SYSDBA.password
if ! echo "quit;" | isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" "$DB" >/dev/null 2>&1; then
  { echo "SET NAMES UTF8; CREATE DATABASE '$DB' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD' DEFAULT CHARACTER SET WIN1254;"
    cat "$ROOT/src/db/server-schema.sql" "$ROOT/src/db/server-sample.sql"; } | isql-fb -q -bail
fi
if [ "$ISC_PASSWORD" != "$PASSWORD" ]; then
  echo "ALTER USER SYSDBA PASSWORD '$PASSWORD'; COMMIT;" | isql-fb -q -bail -user SYSDBA -password "$ISC_PASSWORD" "$DB"
  sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$PASSWORD\"/" /etc/firebird/3.0/SYSDBA.password
fi
