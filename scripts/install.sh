#!/bin/bash
# Installs the Debian packages that the program and its tests need (Mono, Xvfb, sqlite3), when
# missing. The .NET SDK builds it; scripts/server.sh installs the Firebird server.
set -e
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null || ! command -v sqlite3 >/dev/null; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb xauth sqlite3
fi
