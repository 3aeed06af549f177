#!/usr/bin/env bash
# Stops what start.sh started.
cd "$(dirname "$0")"
[ -f run/nginx.pid ] && nginx -p "$(pwd)/run/" -c "$(pwd)/host/nginx.conf" -s stop 2>/dev/null
for p in fastcgi sqlserver; do
  [ -f run/$p.pid ] && kill "$(cat run/$p.pid)" 2>/dev/null && rm -f run/$p.pid
done
true
