#!/usr/bin/env bash
# Installs what the site needs, starts PostgreSQL, creates the site's role and database when absent,
# and builds the site.
set -e
cd "$(dirname "$0")/.."
paquetes="mono-complete mono-fastcgi-server4 nginx-light postgresql curl"
if ! dpkg -s $paquetes > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $paquetes
fi
pg_lsclusters -h | grep -q online || pg_ctlcluster 15 main start
sql() { (cd / && su postgres -c "psql -tAc \"$1\""); }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'selritro'")" = 1 ] || sql "CREATE ROLE selritro LOGIN PASSWORD 'selritro'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname = 'obrivex_form_s_o'")" = 1 ] || sql "CREATE DATABASE obrivex_form_s_o OWNER selritro"
dotnet build src
