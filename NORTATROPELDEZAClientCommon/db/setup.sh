#!/usr/bin/env bash
# Starts the local PostgreSQL (Debian's cluster) and loads the schema and the sample data afresh
# into the database "peldeza" (user peldeza, password peldeza) on 127.0.0.1. Run as root.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
version=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | grep -q .; then pg_createcluster "$version" main; fi
cluster=$(pg_lsclusters -h | head -1 | awk '{print $1, $2}')
pg_ctlcluster $cluster start 2>/dev/null || pg_ctlcluster $cluster status >/dev/null
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DO $$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'peldeza') THEN CREATE ROLE peldeza LOGIN PASSWORD 'peldeza'; END IF; END $$;
SELECT 'CREATE DATABASE peldeza OWNER peldeza' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'peldeza')\gexec
SQL
PGPASSWORD=peldeza psql -h 127.0.0.1 -U peldeza -d peldeza -q -v ON_ERROR_STOP=1 -c 'SET client_min_messages = warning' -f "$here/schema.sql" -f "$here/sample.sql"
