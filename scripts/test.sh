#!/usr/bin/env bash
# Starts the site (and PostgreSQL) as scripts/start.sh does, runs the tests against it, then stops
# what it started.
set -e
cd "$(dirname "$0")/.."
pg_estaba=$(pg_lsclusters -h 2> /dev/null | grep -c online || true)
setsid bash scripts/start.sh &
sitio=$!
trap 'kill -- -$sitio; [ "$pg_estaba" = 1 ] || pg_ctlcluster 15 main stop' EXIT
until curl -sf -o /dev/null http://127.0.0.1:8080/; do
    kill -0 $sitio
    sleep 1
done
dotnet test tests
