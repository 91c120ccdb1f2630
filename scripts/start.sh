#!/usr/bin/env bash
# Sets up and builds the site, then serves it on http://127.0.0.1:8080 until Ctrl-C.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
echo "Serving http://127.0.0.1:8080/"
nginx -p "$PWD/" -c scripts/nginx.conf
