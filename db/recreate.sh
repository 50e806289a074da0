#!/bin/bash
# Drops and recreates the database vellano from the core files and the screen files.
set -e
cd "$(dirname "$0")"
export PGOPTIONS="-c client_min_messages=warning" PGHOST=${PGHOST:-127.0.0.1} PGPORT=${PGPORT:-5432} PGUSER=${PGUSER:-postgres} PGPASSWORD=${PGPASSWORD:-postgres}
psql -qX -d postgres -v ON_ERROR_STOP=1 -c "DROP DATABASE IF EXISTS vellano WITH (FORCE)" -c "CREATE DATABASE vellano"
for f in schema.sql data.sql controls.sql equipment_utilization.sql equipment_utilization_invoice.sql equipment_transfer.sql prev_care_and_rec.sql; do
    psql -qX -d vellano -v ON_ERROR_STOP=1 -f "$f" >/dev/null
done
echo "database vellano recreated"
