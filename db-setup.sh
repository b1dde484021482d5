#!/bin/bash
# Starts the local PostgreSQL cluster and makes the h2166mt role, database and schema when they
# are not there yet. The shipped settings (src/INI/初期設定.xml) point at this database.
set -euo pipefail
cd "$(dirname "$0")"
VER=$(ls /etc/postgresql | sort -n | tail -1)
pg_ctlcluster "$VER" main status >/dev/null 2>&1 || pg_ctlcluster "$VER" main start
for i in $(seq 1 30); do pg_isready -q -h localhost && break; sleep 1; done
as_pg() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qAt "$@"; }
[ "$(as_pg -c "SELECT 1 FROM pg_roles WHERE rolname='h2166mt'")" = 1 ] || as_pg -c "CREATE ROLE h2166mt LOGIN PASSWORD 'h2166mt'"
[ "$(as_pg -c "SELECT 1 FROM pg_database WHERE datname='h2166mt'")" = 1 ] || as_pg -c "CREATE DATABASE h2166mt OWNER h2166mt ENCODING 'UTF8' TEMPLATE template0"
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=h2166mt psql -v ON_ERROR_STOP=1 -q -h localhost -U h2166mt -d h2166mt -f src/sql/schema.sql
