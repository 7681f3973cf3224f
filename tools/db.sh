#!/usr/bin/env bash
# Starts the local PostgreSQL 15 cluster and makes sure the role and the databases of BRARENEX exist:
#   brarenex       the program's database, created from 016_BRARENEXDAL/sql/*.sql (in name order) when absent
#   brarenex_test  the tests' database, made anew from the same files by tools/test.sh (BRARENEX_TEST_DB_FRESH=1)
# Connection: Host=127.0.0.1;Port=5432;Username=brarenex;Password=brarenex
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
# the server outlives this script: it gets none of the caller's open files (a run lock held through flock would stay held)
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start 3>&- 4>&- 5>&- 6>&- 7>&- 8>&- 9>&-
for i in $(seq 1 30); do pg_isready -q -h 127.0.0.1 -p 5432 && break; sleep 1; done
psql_su() { su postgres -c "psql -v ON_ERROR_STOP=1 -qtA $*"; }
[ "$(psql_su "-c \"SELECT 1 FROM pg_roles WHERE rolname='brarenex'\"")" = "1" ] ||
  psql_su "-c \"CREATE ROLE brarenex LOGIN PASSWORD 'brarenex'\""
[ "${BRARENEX_TEST_DB_FRESH:-0}" = 1 ] && psql_su "-c \"DROP DATABASE IF EXISTS brarenex_test\""
for db in brarenex brarenex_test; do
  if [ "$(psql_su "-c \"SELECT 1 FROM pg_database WHERE datname='$db'\"")" != "1" ]; then
    psql_su "-c \"CREATE DATABASE $db OWNER brarenex\""
    for f in "$ROOT"/016_BRARENEXDAL/sql/*.sql; do
      [ -e "$f" ] && PGPASSWORD=brarenex psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U brarenex -d "$db" -f "$f"
    done
  fi
done
